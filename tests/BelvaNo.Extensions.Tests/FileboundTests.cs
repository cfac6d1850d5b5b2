/*
 * Checks the FileBound helpers against the in-memory Store. Removing a file saves it as Deleted,
 * removing a user saves status 0, and FindGroup returns the named group or null.
 */
using BelvaNo.Extensions.Filebound;
using FileBound;
using FileBound.Business;
using Xunit;

namespace BelvaNo.Extensions.Tests
{
    public class FileboundTests
    {
        [Fact]
        public void RemoveFileSavesItAsDeleted()
        {
            var file = new File();
            file.Remove();
            Assert.Equal(FBEnumerations.FileStatus.Deleted, Store.Files[file]);
        }

        [Fact]
        public void RemoveUserSavesStatusZero()
        {
            var user = new User { Status = 1 };
            user.Remove();
            Assert.Equal(0, Store.Users[user]);
        }

        [Fact]
        public void FindGroupReturnsGroupOfThatNameOrNull()
        {
            var admins = new Group { Name = "Admins" };
            // Store is static, so these groups remain for later tests in the run. FindGroup must
            // return this very instance.
            Store.Groups.AddRange(new[] { new Group { Name = "Users" }, admins, new Group { Name = "Guests" } });
            var business = new Standard();
            Assert.Same(admins, business.FindGroup("Admins"));
            Assert.Null(business.FindGroup("Nobody"));
        }
    }
}
