/*
 * Runs the built client as a separate dotnet process on a freshly reset sample database, then
 * checks what it saved and what it printed. The expected text fixes the listing format: a User
 * line of comma-separated fields, then each group indented by one tab and each of that group's
 * permissions by two tabs, spelled Permisson.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Client.Tests
{
    public class ProgramTests
    {
        public ProgramTests()
        {
            SampleDatabase.Reset();
        }

        [Fact]
        public void StartChangesUserEightsPasswordAndListsUsersWithGroupsAndPermissions()
        {
            var output = RunProgram();

            // A new repository reads the password back from the database file, so this shows that
            // the change was saved.
            Assert.Equal("iamchanged", new UserRepository().GetUser(8).Password);
            Assert.Contains("User: 8,Carl,Brown,C.Brown,iamchanged,cbrown@mail.example\n"
                + "\tGroup: Admin\n"
                + "\t\tPermisson: View users\n"
                + "\t\tPermisson: Edit users\n"
                + "\tGroup: Manager\n"
                + "\t\tPermisson: View users\n", output);
        }

        [Fact]
        public void DeletingAGroupRemovesItsMembershipsAndGrantsAndTheStartStillLists()
        {
            new GroupRepository().Delete(1);

            Assert.DoesNotContain(new UserGroupRepository().GetAll(), ug => ug.GroupID == 1);
            Assert.DoesNotContain(new GroupPermissionRepository().GetAll(), gp => gp.GroupID == 1);
            // The password iamchanged is expected again because the run below sets it after the
            // reset; Carl's entry now ends with a blank line after Manager's only permission.
            Assert.Contains("User: 8,Carl,Brown,C.Brown,iamchanged,cbrown@mail.example\n"
                + "\tGroup: Manager\n"
                + "\t\tPermisson: View users\n\n", RunProgram());
        }

        /// <summary>
        /// Runs the built program on the tests' database and returns what it printed. Main ends in
        /// Console.ReadKey, which throws once the listing is printed, since input is redirected.
        /// </summary>
        private static string RunProgram()
        {
            // Client.dll is taken from the test output folder, and the working directory is the
            // test's own, where Reset rebuilt Security.db.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Client.dll"))
            {
                WorkingDirectory = Directory.GetCurrentDirectory(),
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var program = Process.Start(start))
            {
                // Output is read to the end before WaitForExit, so the child cannot stall on a
                // full output pipe while the test waits.
                var output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                return output;
            }
        }
    }
}
