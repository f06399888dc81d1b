/*
 * Reads console lines until an empty one, encrypts each, prints it and appends both the original
 * and encrypted text to EncryptedCredentials.txt.
 */
using Common;
using System;
using System.IO;

namespace CredentialsEncryptor
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(
            $@"CREDENTIALS ENCRYPTOR.
This is a simple console app tool that will encrypt any credentials that you enter.

E.g., To encrypt a username enter the username below and hit enter.
The encrypted value will be printed below itand saved to the output file EncryptedCredentials.txt

Press ENTER to exit.

Enter a value to encrypt:");


            // AppendText keeps earlier entries and creates the file if it is missing.
            using (var sw = File.AppendText(new FileInfo("EncryptedCredentials.txt").FullName))
            {
                var line = Console.ReadLine();
                // ReadLine gives null at end of input, so that and a bare ENTER both end the loop.
                while (!string.IsNullOrEmpty(line))
                {
                    var encrypted = Encryption.SimpleEncrypt(line, null);

                    // WriteLine adds a fourth newline, so entries are separated by blank lines.
                    var output = $"Original: {line}{Environment.NewLine}Encrypted: {encrypted}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}";

                    sw.WriteLine(output);
                    Console.WriteLine(encrypted);

                    line = Console.ReadLine();
                }

                sw.Close();
            }
        }
    }
}
