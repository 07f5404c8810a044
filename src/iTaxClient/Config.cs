/*
 * Keeps settings in one static Values object that is loaded from a JSON file under the user's
 * application-data folder on first use of Config. The public properties read and write that shared
 * object, so setter changes live only in memory until Save writes them out. A missing file, or
 * JSON that is the literal null, gives the defaults declared in Values.
 */
using System.IO;
using System.Text.Json;

namespace iTaxClient
{
    public static class Config
    {
        private static readonly string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "iTaxClient", "config.json");

        /// <summary>
        /// Declared after FilePath because static initializers run in textual order and Load needs
        /// FilePath already set.
        /// </summary>
        private static readonly Values values = Load();

        public static string iTaxerHostAddress { get => values.iTaxerHostAddress; set => values.iTaxerHostAddress = value; }
        public static int iTaxerPort { get => values.iTaxerPort; set => values.iTaxerPort = value; }
        public static Uri iTaxerUrl => new Uri($"https://{iTaxerHostAddress}:{iTaxerPort}");
        public static bool UseAuth { get => values.UseAuth; set => values.UseAuth = value; }
        public static string AuthUsername { get => values.AuthUsername; set => values.AuthUsername = value; }
        public static string AuthPassword { get => values.AuthPassword; set => values.AuthPassword = value; }
        public static TimeSpan Timeout { get => values.Timeout; set => values.Timeout = value; }
        public static TimeSpan PCNTimeout { get => values.PCNTimeout; set => values.PCNTimeout = value; }
        public static bool CheckConfirmationAndValidateVatNumber { get => values.CheckConfirmationAndValidateVatNumber; set => values.CheckConfirmationAndValidateVatNumber = value; }
        public static bool PCNAllowEmpty { get => values.PCNAllowEmpty; set => values.PCNAllowEmpty = value; }

        public static void Save()
        {
            // Creates the folder first, since WriteAllText fails when the folder does not exist.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }

        private static Values Load()
        {
            // Malformed JSON makes Deserialize throw; as this runs in a static initializer, that
            // surfaces as a TypeInitializationException on first use of Config.
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Values>(File.ReadAllText(FilePath)) ?? new Values()
                : new Values();
        }

        private class Values
        {
            public string iTaxerHostAddress { get; set; } = string.Empty;
            public int iTaxerPort { get; set; } = 10268;
            public bool UseAuth { get; set; }
            public string AuthUsername { get; set; } = string.Empty;
            public string AuthPassword { get; set; } = string.Empty;
            public TimeSpan Timeout { get; set; } = TimeSpan.FromMinutes(2);
            public TimeSpan PCNTimeout { get; set; } = TimeSpan.FromMinutes(5);
            public bool CheckConfirmationAndValidateVatNumber { get; set; }
            public bool PCNAllowEmpty { get; set; }
        }
    }
}
