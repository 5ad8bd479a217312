using System;
using System.Collections;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 基于命名共享内存的缓存：同名的实例（包括其他进程中的）共用一块内存。
    /// 内存中依次存放表的字节长度和序列化后的键值表，每次读写都在命名互斥量下整体进行，
    /// 所以存入的对象必须可序列化，取出的是它的副本。
    /// </summary>
    public class MemoryMappedCache : IDisposable
    {
        /// <summary>
        /// 共享内存的大小；页面在写入时才占用内存。
        /// </summary>
        private const long Capacity = 64L * 1024 * 1024;

        private MemoryMappedFile file;
        private Mutex mutex;

        /// <summary>
        /// 打开指定名称的共享内存，不存在时创建它。
        /// </summary>
        /// <param name="cacheName">共享内存的名称</param>
        public MemoryMappedCache(string cacheName)
        {
            this.file = MemoryMappedFile.CreateOrOpen(cacheName, Capacity);
            this.mutex = new Mutex(false, cacheName + "_Lock");
        }

        /// <summary>
        /// 存入或替换指定键的对象。
        /// </summary>
        public void Assign(string key, object data)
        {
            this.Change(delegate(Hashtable table) { table[key] = data; });
        }

        /// <summary>
        /// 判断指定键是否在缓存中。
        /// </summary>
        public bool Exists(string key)
        {
            return this.Read().ContainsKey(key);
        }

        /// <summary>
        /// 取出指定键的对象的副本，不存在时返回 null。
        /// </summary>
        public object Contents(string key)
        {
            return this.Read()[key];
        }

        /// <summary>
        /// 移除指定键的对象。
        /// </summary>
        public void Remove(string key)
        {
            this.Change(delegate(Hashtable table) { table.Remove(key); });
        }

        private Hashtable Read()
        {
            this.mutex.WaitOne();
            try
            {
                return this.Load();
            }
            finally
            {
                this.mutex.ReleaseMutex();
            }
        }

        private void Change(Action<Hashtable> change)
        {
            this.mutex.WaitOne();
            try
            {
                Hashtable table = this.Load();
                change(table);
                byte[] bytes;
                using (MemoryStream stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, table);
                    bytes = stream.ToArray();
                }
                if (bytes.Length + sizeof(int) > Capacity)
                {
                    throw new InvalidOperationException("The shared memory cache is full.");
                }
                using (MemoryMappedViewStream view = this.file.CreateViewStream())
                {
                    BinaryWriter writer = new BinaryWriter(view);
                    writer.Write(bytes.Length);
                    writer.Write(bytes);
                    writer.Flush();
                }
            }
            finally
            {
                this.mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// 新建的共享内存全为零，长度为零时就是空表。
        /// </summary>
        private Hashtable Load()
        {
            using (MemoryMappedViewStream view = this.file.CreateViewStream())
            {
                BinaryReader reader = new BinaryReader(view);
                int length = reader.ReadInt32();
                if (length < 0 || length > Capacity - sizeof(int))
                {
                    throw new InvalidDataException(Resources.MemoryMappedCache_Des_lcData);
                }
                if (length == 0)
                {
                    return new Hashtable();
                }
                using (MemoryStream stream = new MemoryStream(reader.ReadBytes(length)))
                {
                    return (Hashtable)new BinaryFormatter().Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// 释放本实例的句柄；其他实例仍打开时共享内存中的内容保留。
        /// </summary>
        public void Dispose()
        {
            if (this.file != null)
            {
                this.file.Dispose();
                this.file = null;
            }
            if (this.mutex != null)
            {
                this.mutex.Close();
                this.mutex = null;
            }
        }
    }
}
