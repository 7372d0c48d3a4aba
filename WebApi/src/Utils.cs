/*
 * Collects helpers: escaping single quotes for SQL literals, building a machine code from
 * processor and disk identifiers, registering SQLite functions by their attribute, a
 * case-insensitive REGEXP function, and the passphrase used with Sifreleyici.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace WebApi
{
    using System.Data.SQLite;

    public static class Utils
    {
        public static string TirnakYoket(string str)
        {
            if (str == null) throw new ArgumentNullException(nameof(str));
            // E.g. O'Neil becomes O''Neil.
            return str.Replace("'", "''");
        }

        public static string GetProgramKodu()
        {
            try
            {
                var kod = string.Empty;
                string Islemci, Disk;
                // ReSharper disable once ConvertToUsingDeclaration
                using (var searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_processor"))
                {
                    Islemci = searcher.Get().OfType<ManagementObject>().FirstOrDefault()?["ProcessorId"].ToString();
                }
                using (var scope = new ManagementObject("win32_logicaldisk.deviceid=\"c:\""))
                {
                    scope.Get();
                    Disk = scope?["VolumeSerialNumber"].ToString();
                }
                // Interleaves the first four characters of each id, then replaces uppercase A–G
                // with 3–9; e.g. ABCD and 1234 give A1B2C3D4, then 31425364. Ids shorter than four
                // characters or missing values throw and end in the catch, which returns null.
                for (var i = 0; i <= 3; i++)
                    kod += Islemci[i].ToString(CultureInfo.InvariantCulture) + Disk[i].ToString(CultureInfo.InvariantCulture);
                for (var k = 'A'; k <= 'G'; k++)
                    kod = kod.Replace(k.ToString(CultureInfo.InvariantCulture), ((k - 'A') + 3).ToString(CultureInfo.InvariantCulture));
                return kod;
            }
            catch (Exception e)
            {
                Logger.Fatal("Program kodu oluşturulamadı", e);
                return null;
            }
        }

        public static void BindFunction(this SQLiteConnection connection, SQLiteFunction function)
        {
            var attributes = function.GetType().GetCustomAttributes(typeof(SQLiteFunctionAttribute), true).Cast<SQLiteFunctionAttribute>().ToArray();
            // Only the first attribute's name, argument count and type are used for binding; call
            // this on each connection before queries use the function.
            if (attributes.Length == 0) throw new InvalidOperationException("SQLiteFunction doesn't have SQLiteFunctionAttribute");
            connection.BindFunction(attributes[0], function);
        }

        [SQLiteFunction(Name = "REGEXP", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class RegExSQLiteFunction : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // SQLite rewrites "X REGEXP Y" as REGEXP(Y, X), so args[0] is the pattern and
                // args[1] the text.
                return Regex.IsMatch(Convert.ToString(args[1]), Convert.ToString(args[0]), RegexOptions.IgnoreCase);
            }
        }

        public static readonly string Pw = "YOUR_PASSPHRASE";
    }
}
