/*
 * Runs two console programs in-process, loading each assembly by name with console input and
 * output redirected, and checks the printed text. One test feeds a guessing game a word, 201, then
 * 1 to 200 in order; the other builds a registry tree and checks what a walker prints after its
 * root name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

public class ProgramsTest {

    // Throws once the input runs out, so a game that never declares a win fails loudly.
    class Input : StringReader {
        public Input(string text) : base(text) { }
        public override string ReadLine() => base.ReadLine() ?? throw new EndOfStreamException("no win");
    }

    static string Run(string program, string input) {
        var output = new StringWriter();
        Console.SetIn(new Input(input));
        Console.SetOut(output);
        Assembly.Load(program).EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString();
    }

    [Fact]
    public void GameHintsTowardTheSecretAndCountsOnlyNumbers() {
        var answers = Run("GuessTheNumberGame", "uno\n201\n" + string.Join("\n", Enumerable.Range(1, 200)) + "\n")
            .Split(new[] { "Inserisci il tuo tentativo: " }, StringSplitOptions.None).Skip(1).ToArray();
        // Each prompt opens one answer: the word and 201 take two, then guesses 1 up to the
        // secret, so secret 5 gives 7 answers and a win in 6 attempts.
        int secret = answers.Length - 2;
        Assert.StartsWith("Inserisci un numero valido.", answers[0]);
        Assert.StartsWith("Il numero è più piccolo.", answers[1]);
        Assert.All(answers.Skip(2).Take(secret - 1), a => Assert.StartsWith("Il numero è più grande.", a));
        Assert.StartsWith($"Complimenti! Hai indovinato il numero in {secret + 1} tentativi.", answers.Last());
    }

    [Fact]
    public void WalkerPrintsValuesThenEachSubkeyFollowedByItsSubtree() {
        using (var key = Registry.CurrentConfig.CreateSubKey("walkertest")) {
            key.SetValue("a", "1");
            key.CreateSubKey("inner").SetValue("b", 2);
        }
        try {
            var lines = Run("MainClass", "").Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
            Assert.Equal(new[] { "Value - a - System.String - 1", "inner", "Value - b - System.Int32 - 2" },
                lines.Skip(lines.IndexOf("walkertest") + 1).Take(3));
        } finally {
            // Runs even when an assertion fails, so the test key is removed.
            Registry.CurrentConfig.DeleteSubKeyTree("walkertest");
        }
    }
}
