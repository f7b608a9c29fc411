/*
 * Fills an Alert from the arguments and standard input, and stamps it with the current user,
 * status Open and the local time. It then prints the path CreateRTFfile returns, or a notice when
 * that path is empty.
 */
using System;

using AlertMsg;


// Prints one alert: Example.exe <alert number> <product number> <product name>, issue text on standard input.
public class Program
{
    public static void Main(string[] args)
    {
        Alert alert = new Alert();
        // int.Parse throws on a non-numeric first argument, before anything is printed.
        alert.AlertNum = int.Parse(args[0]);
        alert.ProductNum = args[1];
        alert.ProductName = args[2];
        alert.ProductIssue = Console.In.ReadToEnd();
        alert.UserName = Environment.UserName;
        alert.AlertStatus = "Open";
        alert.AlertCreateDate = DateTime.Now.ToString();

        string thePath = new PrintManager().CreateRTFfile(alert);
        if (thePath == "")
        {
            Console.WriteLine("Alert " + alert.AlertNum + " was not printed; the log says why.");
        }
        else
        {
            Console.WriteLine(thePath);
        }
    }
}
