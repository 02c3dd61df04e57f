/*
 * Sets a name on a library object, prints its greeting, then waits for Enter before exiting.
 */
using System;

namespace ConsoleClient
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var obj = new DesiredPortableClassLibrary.DesiredClass();

            obj.Name = "alex";

            Console.WriteLine(obj.GetHello());
            Console.ReadLine();
        }
    }
}
