/*
 * Prints the current-configuration registry hive depth first: Main passes its root to GetNext,
 * which lists each value's name, runtime type and text, then prints each subkey's name and
 * recurses into it.
 */
using System;
using Microsoft.Win32;

class MainClass {

		public static void Main(string[] args) {

			RegistryKey rk = Registry.CurrentConfig;
			GetNext (rk);

		}
		
		public static void GetNext (RegistryKey rk) {
			foreach (String valueName in rk.GetValueNames()) {
				Console.Write ("Value - ");
				Console.Write (valueName);
				Console.Write(" - ");
				Object obj = rk.GetValue(valueName);
				Console.Write (obj.GetType());
				Console.Write(" - ");			
				Console.WriteLine (obj.ToString());
			}
			foreach (String subkey in rk.GetSubKeyNames()) {
			Console.WriteLine (subkey);
			// Each opened key is closed once its subtree is printed.
			using (RegistryKey sk = rk.OpenSubKey(subkey)) {
				// Recursion follows key nesting with no depth limit, so a deep hive means a deep
				// call stack.
				GetNext (sk);
			}
			}
		}
}
