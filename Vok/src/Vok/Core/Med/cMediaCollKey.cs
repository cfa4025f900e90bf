/*
 * Wraps a media key string and works out its 64-bit hash on the first read of Hash, then caches
 * it. Zero marks an unknown hash, so a key whose hash is zero is rehashed on every read.
 */
namespace Vok.Core.Med
{
  internal class cMediaCollKey
  {
    private string msKey;
    private long mlHash;
    internal const long mlKEY_HASH_UNKNOWN = 0;

    internal cMediaCollKey(string vsKey)
    {
      msKey = vsKey;
      mlHash = mlKEY_HASH_UNKNOWN;
    }

    internal string Key
    { get { return msKey; } }

    internal long Hash
    {
      get
      {
        if (mlHash == mlKEY_HASH_UNKNOWN)
          mlHash = GetHash(msKey);
        return mlHash;
      }
    }

    internal static long GetHash(string vsKey)
    {
      return gV.GetInt64HashFromString(vsKey);
    }
  }
}
