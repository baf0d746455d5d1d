// Stand-in for tolua's LuaFileUtils as this project extends it, part of the replacement of tolua's
// runtime: the list of ILuaFileProc sources that LuaState asks for a script before its search paths.
using System.Collections.Generic;
using System.Text;

namespace LuaInterface
{
    public interface ILuaFileProc
    {
        string FindFile(string fileName);
        byte[] ReadFile(string fileName);
        string FindFileError(string fileName);
    }

    public class LuaFileUtils
    {
        static LuaFileUtils instance;
        readonly List<ILuaFileProc> procs = new List<ILuaFileProc>();

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null) instance = new LuaFileUtils();
                return instance;
            }
        }

        public void AddLuaFileProc(ILuaFileProc proc)
        {
            procs.Add(proc);
        }

        public void RemoveAllLuaFileProc()
        {
            procs.Clear();
        }

        // fileName is the script's path without ".lua".
        public byte[] ReadFile(string fileName)
        {
            foreach (ILuaFileProc proc in procs)
            {
                string path = proc.FindFile(fileName);
                byte[] buffer = path == null ? null : proc.ReadFile(path);
                if (buffer != null) return buffer;
            }
            return null;
        }

        public string FindFileError(string fileName)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ILuaFileProc proc in procs) sb.Append("\n\t").Append(proc.FindFileError(fileName));
            return sb.ToString();
        }
    }
}
