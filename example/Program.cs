// The start program: builds one scene of the app and plays the engine's part, reading one command
// a line from standard input (see README).
using System;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        Motor motor = args.Length > 0 ? Motor.Kur(args[0], args.Skip(1).ToArray()) : null;
        if (motor == null)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- SCENE [ADDRESS...] < commands");
            Console.Error.WriteLine("SCENE: " + string.Join(", ", Sahneler.Adlar));
            return 2;
        }
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            try
            {
                motor.Calistir(satir);
            }
            catch (Exception e)
            {
                // As in the engine, a failing script or command is reported and the scene goes on.
                Console.Error.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
        return 0;
    }
}
