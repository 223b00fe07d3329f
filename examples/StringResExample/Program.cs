/*
 * Looks up a string property of StringRes by the name given on the command line and prints it,
 * after optionally setting StringRes.Culture. Any further arguments fill the text's placeholders.
 */
namespace RapidXamlToolkit.Resources.Example
{
    // Prints one StringRes text: [--culture NAME] TEXT-NAME [ARGUMENT ...]
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The culture form needs the flag, the culture name and a text name, so "--culture
            // fr-FR" alone prints the usage and returns 1.
            if (args.Length == 0 || (args[0] == "--culture" && args.Length < 3))
            {
                System.Console.WriteLine("Usage: StringResExample [--culture NAME] TEXT-NAME [ARGUMENT ...]");
                return 1;
            }

            int first = 0;
            if (args[0] == "--culture")
            {
                StringRes.Culture = new System.Globalization.CultureInfo(args[1]);
                first = 2;
            }

            // This overload matches only a property whose type is string.
            System.Reflection.PropertyInfo property = typeof(StringRes).GetProperty(args[first], typeof(string));
            if (property == null)
            {
                System.Console.WriteLine("StringRes has no text named " + args[first] + ".");
                return 1;
            }

            string text = (string)property.GetValue(null);
            // For example, "UI_SelectionTwoNames Grid Button" prints "Grid and Button". With no
            // extra arguments the text is printed as stored, braces included.
            System.Console.WriteLine(args.Length > first + 1 ? string.Format(text, args[(first + 1)..]) : text);
            return 0;
        }
    }
}
