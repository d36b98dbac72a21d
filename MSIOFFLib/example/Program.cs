// Example of the interop library: loads a saved system information file (.nfo) into the MSInfo
// control and refreshes it. It needs the MSInfo control of Windows, a COM class; Mono has no COM,
// so here it builds but cannot run.
using System;
using MSIOFFLib;

class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: MSIOFFExample <file.nfo>");
            return 2;
        }
        MSIOff msinfo = new MSIOff();
        int result = msinfo.MSInfoLoadFile(args[0]);
        int cancel = 0;
        msinfo.MSInfoRefresh(0, ref cancel);
        Console.WriteLine("MSInfoLoadFile returned " + result + (cancel != 0 ? "; refresh was cancelled" : "; refreshed"));
        return result == 0 ? 0 : 1;
    }
}
