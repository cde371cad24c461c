using System;
using System.Text;
using System.Security.Cryptography;

namespace Velsalor.UUID {
  
  ///<summary>
  /// UUID with MD5 and SHA1
  ///</summary>
  
  // MD5 und SHA-1 UUID erzeugen.  --> bezieht sich nur auf den veral. Teil! MS GUID ist immer zufällig
  
  public class GUID : IDisposable {

    public GUID() {
    }

  #region IDispose

    private void __dispose() {
    }

    //   Protected implementation of Dispose pattern.
    protected virtual void Dispose(bool disposing) {
    }

    //Implement IDisposable.
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

  #endregion

    // Create a UUID of Version with the Object as Input
    public string Create(UUIDVersion version, string input) {
      // Stays null for any version that no case below handles.
      string Result = null;

      switch (version) {
        case UUIDVersion.Random:
          Result = CreateRandom();
          break;

        case UUIDVersion.MD5:
          Result = CreateMD5(input);
          break;

        case UUIDVersion.SHA1:
          Result = CreateSHA1(input);
          break;
      }

      return Result;
    }

    public string Create() {
        // Each call gives a new random value in the 36-character hyphenated form.
        Guid guid = Guid.NewGuid();
        return guid.ToString();
    }

    private string CreateRandom() {
      Guid guid = Guid.NewGuid();
      return guid.ToString();
    }
    
    private string CreateMD5(string input) {
      MD5 md5 = MD5.Create();
      // Encoding.Default depends on the system code page, so the same text can hash differently on
      // another machine.
      byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(input));
      Guid HashGuid = new Guid(hash);
      
      string hashString = HashGuid.ToString();
      byte[] HashBuffer = Encoding.Default.GetBytes(hashString);
      
      // Index 14 is the first digit of the third group, "xxxxxxxx-xxxx-Vxxx-...". ASCII 51 is '3',
      // which marks the value as name-based MD5.
      HashBuffer[14] = 51;
      return Encoding.ASCII.GetString(HashBuffer);
    }
    
    private string CreateSHA1(string input) {
      SHA1 sha1 = SHA1.Create();
      byte[] sha1_hash = sha1.ComputeHash(Encoding.Default.GetBytes(input));
      
      // now trim down to 16 bytes as with the md5 hash
      
      byte[] HashBuffer = new byte[16];
      // SHA-1 gives 20 bytes. Only the first 16 fit into a Guid, and the last 4 are dropped.
      Array.Copy(sha1_hash, 0, HashBuffer, 0, 16);
      
      string hashString = new Guid(HashBuffer).ToString();
      byte[] guidBuffer = Encoding.Default.GetBytes(hashString);
      
      // ASCII 53 is '5', the SHA-1 version digit, written at the same index 14.
      guidBuffer[14] = 53;
      return Encoding.ASCII.GetString(guidBuffer);
    }
  }
}
