/*
 * Invokes the entry point of the assembly defining IServer with scripted console input, and checks
 * the lines it prints for a given server type name.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using PBB.Interface;
using Xunit;

public class ServerBaseTests
{
    static string[] Run(string type, string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        // The ports 47101 and 47102 and the options 1 to 5 reappear in the expected status line.
        string[] args = { "demo", typeof(Stubs.StubServer).Assembly.Location, type, "47101", "1", "2", "47102", "3", "4", "5" };
        var main = Task.Run(() => typeof(IServer).Assembly.EntryPoint.Invoke(null, new object[] { args }));
        // Bounding the run makes a program still waiting for input fail the test rather than hang
        // it.
        Assert.True(main.Wait(TimeSpan.FromSeconds(10)));
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void PrintsStatusForEachLineUntilExitOrEndOfInput()
    {
        string status = "demo tcp 127.0.0.1:47101 udp 127.0.0.1:47102 options 1,2,3,4,5";
        // Expects the blank line and the status line each to print the status, and exit to stop
        // before more is read.
        Assert.Equal(new[] { status, status }, Run("Stubs.StubServer", "\nstatus\nexit\nmore\n"));
        Assert.Equal(new[] { status }, Run("Stubs.StubServer", "status\n"));
    }

    [Fact]
    public void ReportsServerThatCannotBeCreated()
    {
        Assert.StartsWith("创建demo失败", Run("Stubs.Missing", "")[0]);
    }
}
