// Stand-in for the C runtime's FILE functions (stdio.h). The program was a C++/CLI build that read
// footage files through msvcrt's fopen_s, fread, _fseeki64 and fclose; that library does not exist
// under Mono on Linux. Here a FILE (_iobuf) is a small block of unmanaged memory that holds a
// GCHandle to a managed FileStream, and the functions below give the C semantics the callers check:
// the return values of fopen_s (errno), fread/fwrite (whole items), _fseeki64 and fclose (0 or -1),
// and fgets (the buffer, or null at end of file).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// A C runtime FILE. It holds only the handle of the FileStream that stands in for the C stream.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _iobuf
{
    internal IntPtr m_stream;
}

internal unsafe partial class Module1
{
    private const int StdioENOENT = 2;
    private const int StdioEACCES = 13;
    private const int StdioEINVAL = 22;

    private static FileStream StdioStream(_iobuf* file)
    {
        if ((file == null) || (file->m_stream == IntPtr.Zero))
        {
            return null;
        }
        return (FileStream)GCHandle.FromIntPtr(file->m_stream).Target;
    }

    /// <summary>
    /// Opens path p1 with the C mode string p2 ("r", "w", "a", each with an optional "+" and
    /// "b"/"t") and stores the new FILE in *p0. Returns 0, or an errno value with *p0 set to null.
    /// </summary>
    internal static int fopen_s(_iobuf** p0, sbyte* p1, sbyte* p2)
    {
        if (p0 == null)
        {
            return StdioEINVAL;
        }
        *p0 = null;
        if ((p1 == null) || (p2 == null))
        {
            return StdioEINVAL;
        }
        string path = new string(p1, 0, StdioLength(p1), Encoding.UTF8);
        string mode = new string(p2);
        bool update = mode.IndexOf('+') >= 0;
        FileMode file_mode;
        FileAccess access;
        switch ((mode.Length > 0) ? mode[0] : '\0')
        {
            case 'r':
                file_mode = FileMode.Open;
                access = update ? FileAccess.ReadWrite : FileAccess.Read;
                break;
            case 'w':
                file_mode = FileMode.Create;
                access = update ? FileAccess.ReadWrite : FileAccess.Write;
                break;
            case 'a':
                file_mode = FileMode.OpenOrCreate;
                access = update ? FileAccess.ReadWrite : FileAccess.Write;
                break;
            default:
                return StdioEINVAL;
        }
        FileStream stream;
        try
        {
            stream = new FileStream(path, file_mode, access, FileShare.ReadWrite);
        }
        catch (FileNotFoundException)
        {
            return StdioENOENT;
        }
        catch (DirectoryNotFoundException)
        {
            return StdioENOENT;
        }
        catch (UnauthorizedAccessException)
        {
            return StdioEACCES;
        }
        catch (IOException)
        {
            return StdioEACCES;
        }
        catch (ArgumentException)
        {
            return StdioEINVAL;
        }
        if (mode[0] == 'a')
        {
            stream.Seek(0, SeekOrigin.End);
        }
        _iobuf* file = (_iobuf*)Marshal.AllocHGlobal(sizeof(_iobuf));
        file->m_stream = GCHandle.ToIntPtr(GCHandle.Alloc(stream));
        *p0 = file;
        return 0;
    }

    /// <summary>
    /// Reads up to p2 items of p1 bytes into p0 and returns the number of whole items read.
    /// </summary>
    internal static uint fread(void* p0, uint p1, uint p2, _iobuf* p3)
    {
        FileStream stream = StdioStream(p3);
        ulong wanted = (ulong)p1 * p2;
        if ((stream == null) || (p0 == null) || (wanted == 0))
        {
            return 0;
        }
        byte[] buffer = new byte[wanted];
        int done = 0;
        int read;
        try
        {
            while ((done < buffer.Length) && ((read = stream.Read(buffer, done, buffer.Length - done)) > 0))
            {
                done += read;
            }
        }
        catch (IOException)
        {
        }
        catch (NotSupportedException)
        {
        }
        Marshal.Copy(buffer, 0, (IntPtr)p0, done);
        return (uint)(done / p1);
    }

    /// <summary>
    /// Writes p2 items of p1 bytes from p0 and returns the number of whole items written.
    /// </summary>
    internal static uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3)
    {
        FileStream stream = StdioStream(p3);
        ulong count = (ulong)p1 * p2;
        if ((stream == null) || (p0 == null) || (count == 0))
        {
            return 0;
        }
        byte[] buffer = new byte[count];
        Marshal.Copy((IntPtr)p0, buffer, 0, buffer.Length);
        try
        {
            stream.Write(buffer, 0, buffer.Length);
        }
        catch (IOException)
        {
            return 0;
        }
        catch (NotSupportedException)
        {
            return 0;
        }
        return p2;
    }

    /// <summary>
    /// Reads one line, with its '\n', but at most p1 - 1 bytes, into p0 and ends it with a zero byte.
    /// Returns p0, or null when nothing could be read.
    /// </summary>
    internal static sbyte* fgets(sbyte* p0, int p1, _iobuf* p2)
    {
        FileStream stream = StdioStream(p2);
        if ((stream == null) || (p0 == null) || (p1 <= 0))
        {
            return null;
        }
        int count = 0;
        int c = 0;
        while ((count < p1 - 1) && (c != '\n'))
        {
            c = stream.ReadByte();
            if (c < 0)
            {
                break;
            }
            p0[count++] = (sbyte)c;
        }
        p0[count] = 0;
        return ((count == 0) && (p1 > 1)) ? null : p0;
    }

    /// <summary>
    /// Moves to offset p1 from the start (p2 = 0), the current position (1) or the end (2).
    /// Returns 0, or -1 for a bad origin or a position before the start.
    /// </summary>
    internal static int _fseeki64(_iobuf* p0, long p1, int p2)
    {
        FileStream stream = StdioStream(p0);
        if ((stream == null) || (p2 < 0) || (p2 > 2))
        {
            return -1;
        }
        try
        {
            stream.Seek(p1, (SeekOrigin)p2);
        }
        catch (IOException)
        {
            return -1;
        }
        catch (ArgumentException)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Closes the stream and frees the FILE. Returns 0, or -1 (EOF) for a null FILE.
    /// </summary>
    internal static int fclose(_iobuf* p0)
    {
        FileStream stream = StdioStream(p0);
        if (stream == null)
        {
            return -1;
        }
        GCHandle.FromIntPtr(p0->m_stream).Free();
        p0->m_stream = IntPtr.Zero;
        Marshal.FreeHGlobal((IntPtr)p0);
        stream.Dispose();
        return 0;
    }

    private static int StdioLength(sbyte* text)
    {
        int length = 0;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }
}
