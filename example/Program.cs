using System;
using UnityEngine;

// The example host: reads one command a line from standard input; see README.md.
Host host = new Host();
string line;
while ((line = Console.ReadLine()) != null)
{
    Debug.Log("> " + line);
    try
    {
        host.Run(line);
    }
    catch (Exception e)
    {
        Debug.Log("error: " + e.GetType().Name + ": " + e.Message);
    }
}
