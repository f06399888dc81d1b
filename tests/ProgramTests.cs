/*
 * Runs the entry point on redirected console input and checks two things: that the last printed
 * line decrypts to "second" under the default key, and that the line before it is written to the
 * credentials file.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void EncryptsEachLineUntilEmptyLine()
    {
        // A new temporary working directory means the relative file read below cannot pick up
        // earlier runs.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Console.SetIn(new StringReader("first\nsecond\n\nthird\n"));
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(Common.Encryption).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        var lines = output.ToString().Trim().Split(Environment.NewLine);
        var data = Convert.FromBase64String(lines[^1]);
        using (var aes = Aes.Create())
        {
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes("Rb0t-Cr3dent1als-K3y"));
            // The first 16 bytes are the IV and the rest is the ciphertext.
            Assert.Equal("second", Encoding.UTF8.GetString(aes.DecryptCbc(data[16..], data[..16])));
        }
        Assert.Contains("Encrypted: " + lines[^2], File.ReadAllText("EncryptedCredentials.txt"));
    }
}
