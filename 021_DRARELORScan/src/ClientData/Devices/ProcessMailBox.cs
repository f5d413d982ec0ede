/*
 * Implements a one-slot mailbox between processes: a named memory-mapped file holds one serialized
 * object, and two named semaphores, empty and full, pass the slot back and forth so Write and Read
 * alternate. Write waits on empty, serializes with BinaryFormatter and releases full; Read waits
 * on full, deserializes through a binder that accepts only string lists, strings and string
 * arrays, and releases empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace DRARELOR.Scan.ClientData.Devices
{
	class ProcessMailBox : IDisposable
	{
		private readonly MemoryMappedFile file;

		private readonly MemoryMappedViewAccessor view;

		/// <summary>
		/// Starts at 1 of 1 so the first Write proceeds, while full starts at 0 so Read blocks; if
		/// the named semaphores already exist, their current counts apply instead.
		/// </summary>
		private readonly Semaphore empty;

		private readonly Semaphore full;

		private readonly int _size;

		public ProcessMailBox(string name, int size)
		{
			this.empty = new Semaphore(1, 1, name + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1648686345 ^ -1648739923));
			this.full = new Semaphore(0, 1, name + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-2113366385 ^ -2113297149));
			this.file = MemoryMappedFile.CreateOrOpen(name + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1478424706 ^ 1478478653), (long)size, MemoryMappedFileAccess.ReadWrite);
			this.view = this.file.CreateViewAccessor(0L, (long)size, MemoryMappedFileAccess.ReadWrite);
			this._size = size;
		}

		public void Dispose()
		{
			this.view.Dispose();
			this.file.Dispose();
			this.empty.Dispose();
			this.full.Dispose();
		}

		public object Read()
		{
			this.full.WaitOne();
			object result;
			try
			{
				// The whole slot is read; BinaryFormatter stops at the end of the object graph, so
				// bytes left over from an earlier, longer message are ignored.
				byte[] array = new byte[this._size];
				this.view.ReadArray<byte>(0L, array, 0, array.Length);
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				binaryFormatter.Binder = new StringListBinder();
				MemoryStream memoryStream = new MemoryStream(array, 0, array.Length, true, true);
				result = binaryFormatter.Deserialize(memoryStream);
			}
			catch (Exception ex)
			{
				// Re-releases full so the slot stays marked as holding a message before the
				// exception reaches the caller.
				this.full.Release();
				throw ex;
			}
			this.empty.Release();
			return result;
		}

		public void Write(object value)
		{
			this.empty.WaitOne();
			try
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				byte[] array = new byte[this._size];
				// The stream cannot grow past _size, so a larger object throws and empty is
				// released again; only the Position bytes actually written are copied into the
				// view.
				MemoryStream memoryStream = new MemoryStream(array, 0, array.Length, true, true);
				binaryFormatter.Serialize(memoryStream, value);
				memoryStream.Flush();
				this.view.WriteArray<byte>(0L, array, 0, (int)memoryStream.Position);
			}
			catch (Exception ex)
			{
				this.empty.Release();
				throw ex;
			}
			this.full.Release();
		}

		private sealed class StringListBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Passing false makes an unknown type come back as null, which also ends in the
				// exception below.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == typeof(List<string>) || type == typeof(string) || type == typeof(string[]))
				{
					return type;
				}
				throw new SerializationException("Unexpected type in mailbox: " + typeName);
			}
		}
	}
}
