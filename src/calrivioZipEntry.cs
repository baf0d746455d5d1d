using System.IO.Compression;

/// <summary>
/// One entry of a calrivioZipFile.
/// </summary>
public class calrivioZipEntry
{
    internal readonly ZipArchiveEntry entry;

    internal calrivioZipEntry(ZipArchiveEntry entry)
    {
        this.entry = entry;
    }
}
