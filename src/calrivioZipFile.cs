using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

/// <summary>
/// A zip archive held in memory (script packs, config packs, downloaded zips), read through
/// System.IO.Compression. Entries are looked up by their full name inside the archive.
/// </summary>
public class calrivioZipFile
{
    private ZipArchive m_Archive;
    private Dictionary<string, calrivioZipEntry> m_Entries;

    public calrivioZipFile(byte[] data)
    {
        m_Archive = new ZipArchive(new MemoryStream(data, false), ZipArchiveMode.Read);
    }

    /// <summary>
    /// Reads the whole file, so the file itself is not held open.
    /// </summary>
    public calrivioZipFile(string path, FileMode mode)
    {
        var ms = new MemoryStream();
        using (var fs = new FileStream(path, mode, FileAccess.Read))
        {
            fs.CopyTo(ms);
        }
        ms.Position = 0;
        m_Archive = new ZipArchive(ms, ZipArchiveMode.Read);
    }

    /// <summary>
    /// Indexes the entries by name for the lookups that follow.
    /// </summary>
    public void CacheEntry()
    {
        m_Entries = new Dictionary<string, calrivioZipEntry>();
        foreach (ZipArchiveEntry e in m_Archive.Entries)
        {
            m_Entries[e.FullName] = new calrivioZipEntry(e);
        }
    }

    /// <summary>
    /// The entry of this name, or null.
    /// </summary>
    public calrivioZipEntry GetEntryByName(string name)
    {
        calrivioZipEntry entry;
        if (m_Entries != null)
        {
            return m_Entries.TryGetValue(name, out entry) ? entry : null;
        }
        ZipArchiveEntry e = m_Archive.GetEntry(name);
        return e == null ? null : new calrivioZipEntry(e);
    }

    /// <summary>
    /// The entry at this position in the archive, or null.
    /// </summary>
    public calrivioZipEntry GetEntryByIndex(int index)
    {
        if (index < 0 || index >= m_Archive.Entries.Count)
        {
            return null;
        }
        return new calrivioZipEntry(m_Archive.Entries[index]);
    }

    /// <summary>
    /// The entry's uncompressed bytes, or null when it can't be read.
    /// </summary>
    public byte[] Extract(calrivioZipEntry entry)
    {
        if (entry == null)
        {
            return null;
        }
        try
        {
            lock (m_Archive)
            {
                using (Stream s = entry.entry.Open())
                {
                    var ms = new MemoryStream();
                    s.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
        catch (InvalidDataException)
        {
            return null;
        }
    }
}
