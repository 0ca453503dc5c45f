/*
 * Starts the WinForms application. After applying the visual and DPI settings, it starts a
 * background test request to the OpenAI completion service and shows WelcomeForm modally. It then
 * runs whichever form the user chose as the main window. The static properties hold process-wide
 * state that the game forms read and set, such as whose turn it is.
 */
using Chess_Engine.Forms;
using Chess_Engine.Forms.Utils;
using OpenAI_API;
using OpenAI_API.Completions;
using OpenAI_API.Models;

namespace Chess_Engine
{
    internal static class Program
    {
        public static bool DEV_MODE { get; } = false;

        public static bool TurnToPlay { get; set; } = false;
        /// <summary>
        /// Becomes true only after a completion request succeeds.
        /// </summary>
        public static bool Connected { get; set; } = false;
        public static BaseGameForm BaseForm { get; set; } = new BaseGameForm();

        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();

            // ConnectToOpenAI is async void, so this task ends at its first await; Main never
            // waits for or observes the connection attempt.
            new Task(ConnectToOpenAI).Start();

            var form = new WelcomeForm();
            form.ShowDialog();

            // If the welcome dialog closes without a choice, Main returns and the application
            // exits.
            if (form.ChosenForm != null)
            {
                Application.Run(form.ChosenForm);
            }
        }

        static async void ConnectToOpenAI()
        {
            var apiKey = Environment.GetEnvironmentVariable("openai_api_key");
            // The library's URL format, such as "http://127.0.0.1:8181/{0}/{1}"; unset, the
            // library keeps its own address.
            var apiUrl = Environment.GetEnvironmentVariable("openai_api_url");

            // Without a key no request is made, and Connected stays false.
            if (string.IsNullOrEmpty(apiKey)) return;

            try
            {
                var api = new OpenAIAPI(apiKey);
                if (!string.IsNullOrEmpty(apiUrl)) api.ApiUrlFormat = apiUrl;

                var completionRequest = new CompletionRequest
                {
                    Prompt = "This is a test prompt!",
                    Model = Model.DavinciText,
                };

                // Asks for five completions of the test prompt, and each one is then shown in its
                // own message box.
                var completions = await api.Completions.CreateCompletionsAsync(completionRequest, 5);

                foreach (var text in completions.Completions)
                {
                    MessageBox.Show(text.Text);
                }

                // Reached only when the request succeeds; any exception falls into the empty catch
                // and leaves Connected false.
                Connected = true;
            }
            catch
            {
            }
        }
    }
}
