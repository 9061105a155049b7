using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Client.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartChangesUserEightsPasswordAndListsUsersWithGroupsAndPermissions()
        {
            SampleDatabase.Reset();
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Client.dll"))
            {
                WorkingDirectory = Directory.GetCurrentDirectory(),
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            string output;
            using (var program = Process.Start(start))
            {
                output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
            }

            Assert.Equal("iamchanged", new UserRepository().GetUser(8).Password);
            Assert.Contains("User: 8,Carl,Brown,C.Brown,iamchanged,cbrown@mail.example\n"
                + "\tGroup: Admin\n"
                + "\t\tPermisson: View users\n"
                + "\t\tPermisson: Edit users\n"
                + "\tGroup: Manager\n"
                + "\t\tPermisson: View users\n", output);
        }
    }
}
