/*
 * Runs a console guessing game: one secret number from 1 to 200 is drawn, then the loop reads
 * lines and counts only those that parse as integers. It answers higher or lower until the guess
 * matches or input ends.
 */
using System;

namespace GuessTheNumberGame {
    class Program {
        static void Main(string[] args) {
            Random random = new Random();
            // Next excludes its upper bound, so 201 yields 1 through 200 inclusive.
            int numero_da_indovinare = random.Next(1, 201);

            Console.WriteLine("Benvenuto a Guess the Number!");
            Console.WriteLine("Ho pensato a un numero compreso tra 1 e 200. Prova ad indovinarlo.");

            int tentativi=0;
            bool indovinato = false;
            while (!indovinato) {
                Console.Write("Inserisci il tuo tentativo: ");
                string tentativo = Console.ReadLine();
                int numeroInserito;

                // ReadLine returns null at end of input; the game ends there instead of prompting
                // forever.
                if (tentativo == null) return;
                if (int.TryParse(tentativo, out numeroInserito)) {
                    // Only parsed input counts: "abc" leaves the count unchanged, while an
                    // out-of-range value such as 500 still counts.
                    tentativi++;

                    if (numeroInserito == numero_da_indovinare) {
                        Console.WriteLine($"Complimenti! Hai indovinato il numero in {tentativi} tentativi.");
                        indovinato = true;
                    }
                    else if (numeroInserito < numero_da_indovinare) {
                        Console.WriteLine("Il numero è più grande. Prova ancora.");
                    }
                    else {
                        Console.WriteLine("Il numero è più piccolo. Prova ancora.");
                    }
                }
                else {
                    Console.WriteLine("Inserisci un numero valido.");
                }
            }

            Console.WriteLine("Grazie per aver giocato. Premi un tasto per uscire.");
            // Holds the console until a key is pressed.
            Console.ReadKey();
        }
    }
}
