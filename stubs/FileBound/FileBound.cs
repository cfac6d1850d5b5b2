// Stand-in for the FileBound SDK: only the members this project calls. It keeps in memory, in
// Store, what a FileBound server would keep.
using System.Collections.Generic;
using System.Linq;

namespace FileBound
{
    public static class Store
    {
        public static readonly List<Group> Groups = new List<Group>();
        public static readonly Dictionary<File, FBEnumerations.FileStatus> Files = new Dictionary<File, FBEnumerations.FileStatus>();
        public static readonly Dictionary<User, int> Users = new Dictionary<User, int>();
    }

    public class FBEnumerations
    {
        public enum FileStatus
        {
            // 0 is a file in use.
            Deleted = 1
        }
    }

    public class File
    {
        public FBEnumerations.FileStatus Status { get; set; }

        public void Save()
        {
            Store.Files[this] = Status;
        }
    }

    public class User
    {
        public int Status { get; set; }

        public void Save()
        {
            Store.Users[this] = Status;
        }
    }

    public class Group
    {
        public string Name { get; set; }
    }
}

namespace FileBound.Business
{
    public class Standard
    {
        public GroupCollection Groups { get; } = new GroupCollection();
    }

    public class GroupCollection
    {
        private List<Group> filled = new List<Group>();

        public GroupFilter Filter { get; } = new GroupFilter();

        public int Count
        {
            get { return filled.Count; }
        }

        public Group this[int index]
        {
            get { return filled[index]; }
        }

        public void Fill()
        {
            filled = Store.Groups.Where(g => g.Name == Filter.Name).ToList();
        }
    }

    public class GroupFilter
    {
        public string Name { get; set; }
    }
}
