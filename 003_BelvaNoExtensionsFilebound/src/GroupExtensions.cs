using FileBound;
using FileBound.Business;
namespace BelvaNo.Extensions.Filebound
{
    public static class GroupExtensions
    {
        public static Group FindGroup(this Standard FBBusiness, string groupName)
        {
            // The name filter stays set on the shared Groups collection; only the first match is
            // returned.
            FBBusiness.Groups.Filter.Name = groupName;
            FBBusiness.Groups.Fill();
            return FBBusiness.Groups[0];
        }
    }
}
