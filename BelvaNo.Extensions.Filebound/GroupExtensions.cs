using FileBound;
using FileBound.Business;
namespace BelvaNo.Extensions.Filebound
{
    public static class GroupExtensions
    {
        public static Group FindGroup(this Standard FBBusiness, string groupName)
        {
            // The name filter stays set on the shared Groups collection; only the first match is
            // returned, or null when none matches.
            FBBusiness.Groups.Filter.Name = groupName;
            FBBusiness.Groups.Fill();
            return FBBusiness.Groups.Count > 0 ? FBBusiness.Groups[0] : null;
        }
    }
}
