/*
 * Runs ChatThread with the local chat model against LocalAiServer, whose replies echo the last
 * message and count the user messages and images sent. Those counts show how much history each
 * request carried. Start returns a disposable that stops the server at the end of its using block.
 * One test sends a message before starting the server to see a failed request. Another clears the
 * cloud key to see the model fail to start.
 */
using System;
using System.IO;
using LunaDotNet;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The chat of the Luna panel with the local model (ECAD_OPENAI_LOCALAI set), against the
    /// chat server's stand-in at the address the model names. The panel and ChatManager are WPF
    /// and do not load under Mono; the chat thread and its model are followed here.
    /// </summary>
    public class LunaTests
    {
        [Fact]
        public void LocalModelAnswersWithTheWholeChatAsContext()
        {
            string image = Path.GetTempFileName();
            File.WriteAllBytes(image, new byte[] { 0xFF, 0xD8, 0xFF });
            using (LocalAiServer.Program.Start())
            {
                var chat = new ChatThread(new ChatModelLocalAI());
                (string answer, int tokens) = chat.SendMessageAsync("Wie dick ist die Wand?").Result;
                Assert.StartsWith("You wrote: Wie dick ist die Wand?", answer);
                Assert.Contains("1 user message(s) and 0 image(s)", answer);
                Assert.True(tokens > 0);

                // The second request counts two user messages, so the first question stays in the
                // thread, and the attached file counts as one image.
                answer = chat.SendMessageAsync("Und auf dem Foto?", image).Result.Item1;
                Assert.Contains("2 user message(s) and 1 image(s)", answer);
            }
        }

        [Fact]
        public void RestartClearsTheHistoryOfTheLocalModel()
        {
            using (LocalAiServer.Program.Start())
            {
                var chat = new ChatThread(new ChatModelLocalAI());
                chat.SendMessageAsync("Erste Frage").Wait();
                // A message that trims to #restart is answered locally with zero tokens and
                // empties the history, so the next question is counted as the only one.
                Assert.Equal(("Restart - Previous chat history cleared.", 0), chat.SendMessageAsync(" #restart ").Result);
                Assert.Contains("1 user message(s)", chat.SendMessageAsync("Neue Frage").Result.Item1);
            }
        }

        [Fact]
        public void AFailedRequestAnswersWithTheErrorAndKeepsTheQuestion()
        {
            var chat = new ChatThread(new ChatModelLocalAI());
            (string error, int tokens) = chat.SendMessageAsync("Ist jemand da?").Result;
            Assert.Contains(" - ", error);
            Assert.Equal(0, tokens);
            using (LocalAiServer.Program.Start())
                Assert.Contains("2 user message(s)", chat.SendMessageAsync("Jetzt?").Result.Item1);
        }

        [Fact]
        public void CloudModelWithoutKeyAnswersThatItCannotStart()
        {
            string key = Environment.GetEnvironmentVariable("OPENAI_API_KEY");
            // Setting the variable to null removes it for this process, and the finally block
            // restores the earlier value, which may itself be null.
            Environment.SetEnvironmentVariable("OPENAI_API_KEY", null);
            try
            {
                var chat = new ChatThread(new ChatGPTModel());
                Assert.Equal(("GPT Modell konnte nicht initialisiert werden. Möglicherweise fehlt der API Key?", 0), chat.SendMessageAsync("Hallo").Result);
            }
            finally
            {
                Environment.SetEnvironmentVariable("OPENAI_API_KEY", key);
            }
        }
    }
}
