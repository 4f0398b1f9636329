/*
 * Wraps one image file used when flashing a device over a serial connection. The constructors
 * record the device name, report a startup status and open the file. Most reads go through
 * ReadBlock, which takes data from PhysicalSource when it is active and the path lacks a marker
 * string, and otherwise from the FileStream. ReadSectors sends a read command, strips a text
 * header and trailer from the received packets and writes the payload into the file. WriteSectors
 * streams file sectors to the device in batches, and WriteSparse parses sparse image chunks,
 * calling WriteSectors or its own fill loop for each chunk and grouping acknowledgements by ten.
 */
using System;
using System.IO;
using LorviTro.code.module;

namespace LorviTro.code.mtkFlashTool
{
	public class ImageFile
	{
		/// <summary>
		/// Opened by Open, for reading only or writing only. ReadBlock, ReadSectors and the fill
		/// loop in WriteSparse seek it before each access, and Close releases it.
		/// </summary>
		public FileStream Stream;

		public string FilePath;

		public string Device;

		/// <summary>
		/// Set by Open from the file size. GetLength treats 0 as unknown and asks the file system
		/// again.
		/// </summary>
		public long Length;

		public System.Collections.Generic.List<ServicePaddingCalendar> Flags = new System.Collections.Generic.List<ServicePaddingCalendar>();

		/// <summary>
		/// Opens for reading only. Unlike the writable overload it does not create the file first,
		/// so a missing path makes Open throw.
		/// </summary>
		public ImageFile(string device, string filePath)
		{
			this.Device = device;
			this.FilePath = filePath;
			DeviceStatus.Update(this.Device, 0f, HandleMsgCollection.StartupLevel + filePath, ConverterElementMui.Member, false);
			this.Open(filePath, false);
		}

		public ImageFile(string device, string filePath, bool writable)
		{
			this.Device = device;
			this.FilePath = filePath;
			DeviceStatus.Update(this.Device, 0f, HandleMsgCollection.StartupLevel + filePath, ConverterElementMui.Member, false);
			// Makes sure the folder and file exist before Open opens the file for writing.
			this.EnsureFile(filePath);
			this.Open(filePath, writable);
		}

		/// <summary>
		/// Creates the parent folder and an empty file when either is missing. It returns true
		/// whenever it returns, and any failure is rethrown as a plain Exception carrying only the
		/// original message.
		/// </summary>
		public bool EnsureFile(string filePath)
		{
			bool result = false;
			try
			{
				if (!Directory.Exists(Path.GetDirectoryName(filePath)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(filePath));
				}
				if (!File.Exists(filePath))
				{
					// File.Create returns an open stream; closing it at once lets Open reopen the
					// file afterwards.
					File.Create(filePath).Close();
				}
				result = true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Records the path, sets Length and opens Stream. File.OpenWrite does not truncate, so
		/// writes from ReadSectors overwrite in place and bytes past the last write remain.
		/// </summary>
		public bool Open(string filePath, bool writable)
		{
			this.FilePath = filePath;
			bool result = false;
			// Physical sources are sized through PhysicalSource, but the FileInfo below then
			// overwrites Length, so the file must exist either way.
			if (PhysicalSource.Physical && filePath.ToLower().IndexOf(DataAccess.Read(MetricsZeroException.SupportedStream)) < 0)
			{
				this.Length = PhysicalSource.Length(filePath);
				Properties.Log.Write(this.Device, string.Format(SspiSplit.Compression, filePath), true);
			}
			try
			{
				this.Length = new FileInfo(filePath).Length;
				if (writable)
				{
					this.Stream = File.OpenWrite(filePath);
				}
				else
				{
					this.Stream = File.OpenRead(filePath);
				}
				result = true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Reads size bytes at offset through ReadBlock and writes size bytes of that buffer to the
		/// port. It returns the count ReadBlock reported, or 0 without reading when the port is
		/// closed.
		/// </summary>
		public int SendToPort(global::System.IO.Ports.SerialPort port, int offset, int size)
		{
			if (!port.IsOpen)
			{
				return 0;
			}
			int result = 0;
			byte[] buffer = this.ReadBlock(offset, size, ref result);
			port.Write(buffer, 0, size);
			return result;
		}

		/// <summary>
		/// Reads sectors from the device into this file. Each received payload is written at
		/// position, which starts at fileOffset. The first packet holding the header marker is cut
		/// after it, and a packet whose tail holds the end marker is cut there and ends the loop.
		/// </summary>
		public void ReadSectors(DeviceConnection connection, string startSector, string count, string seed, string component, string label, string fileOffset, string sectorSize, string partition, string fileName, bool source, int? option)
		{
			long total;
			// A count of 0 is sent as int.MaxValue, so the end of the transfer is left to the
			// device's end marker rather than to a sector count.
			if ((total = Convert.ToInt64(count)) == 0L)
			{
				total = int.MaxValue;
			}
			Convert.ToInt64(component);
			long startOffset = Convert.ToInt64(fileOffset);
			long blockSize = Convert.ToInt64(sectorSize);
			long partitionValue = Convert.ToInt64(partition);
			string text = string.Format(ComparerBinary.Startf, new object[]
			{
				blockSize,
				total,
				startSector,
				partitionValue,
				label,
				fileName
			});
			connection.Device.SendCommand(text, false);
			bool waitingForHeader = true;
			bool finished = false;
			long position = startOffset;
			do
			{
				byte[] data = null;
				bool hasData = false;
				byte[] received = connection.Device.Receive();
				int length = connection.Device.Received.Length;
				string portName = connection.Device.Port.PortName;
				text = string.Format(AttributeInsertstructSecurity.DataCollection, length, position);
				Properties.Log.Write(portName, text, true);
				// Until the header is seen, each packet is decoded byte by byte into chars and
				// searched. A packet without the first marker is dropped: hasData stays false and
				// position does not move.
				if (waitingForHeader)
				{
					System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
					for (int i = 0; i < length; i++)
					{
						stringBuilder.Append(Convert.ToChar(received[i]).ToString());
					}
					text = stringBuilder.ToString();
					Properties.Log.Write(portName, ExpressionModeInstantiation.EventValue + text, true);
					if (text.IndexOf(Properties.UnknownElements.ValueName) >= 0)
					{
						if (text.IndexOf(ArrowBufferException.SecurityHover) < 0)
						{
							throw new Exception(ListString.ControlSet);
						}
						int rawModeIndex = text.IndexOf(ArrowBufferException.SecurityHover);
						int dataIndex = text.IndexOf(Properties.ItemWinhttpData.Lwa, rawModeIndex);
						// The payload starts 7 characters after the Lwa marker. Example: length
						// 100 and dataIndex 20 give a 73-byte payload copied from index 27.
						if (dataIndex < 0 || dataIndex + 7 > length)
						{
							throw new Exception(ListString.ControlSet);
						}
						Properties.Log.Write(portName, Properties.Cookie.Visual + rawModeIndex + TimesUserButtons.TextCaller + dataIndex, true);
						waitingForHeader = false;
						hasData = true;
						data = new byte[length - 7 - dataIndex];
						Array.Copy(received, dataIndex + 7, data, 0, length - dataIndex - 7);
						length = length - dataIndex - 7;
					}
				}
				else
				{
					data = received;
					hasData = true;
				}
				int dataLength = length;
				// Only packets longer than 210 bytes are searched for the trailer, and only within
				// their last 240 bytes or fewer.
				if (hasData && data != null && length - 210 > 0)
				{
					int tailLength = Math.Min(240, Math.Min(length, data.Length));
					byte[] tail = new byte[tailLength];
					Array.Copy(data, length - tailLength, tail, 0, tailLength);
					System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
					for (int j = 0; j < tailLength; j++)
					{
						stringBuilder.Append(Convert.ToChar(tail[j]).ToString());
					}
					text = stringBuilder.ToString();
					Properties.Log.Write(portName, Context.Two + text, true);
					if (text.IndexOf(Sticky.Mapping) >= 0)
					{
						int endIndex = text.IndexOf(ConfigurationCall.ResourceWindow);
						if (endIndex < 0)
						{
							throw new Exception(ListString.ControlSet);
						}
						finished = true;
						// Drops everything from the end marker on. Example: length 1000,
						// tailLength 240 and endIndex 100 leave 1000 - 140 = 860 bytes.
						dataLength = dataLength - (tailLength - endIndex);
						length = dataLength;
						Properties.Log.Write(portName, RegistryInternal.Rid + endIndex, true);
						byte[] trimmed = new byte[dataLength];
						Array.Copy(data, 0, trimmed, 0, length);
						data = trimmed;
					}
				}
				text = string.Format(Properties.Wait.UsageRows, length, position);
				Properties.Log.Write(portName, text, true);
				if (dataLength > 0 && hasData)
				{
					// The file is written unless PhysicalSource is active for a path without the
					// marker string. Open and ReadBlock use the same test.
					if (!PhysicalSource.Physical || this.FilePath.ToLower().IndexOf(DataAccess.Read(MetricsZeroException.SupportedStream)) >= 0)
					{
						try
						{
							long fileLength = this.Stream.Length;
							Properties.Log.Write(BasicCtrl.PolicyEntry + fileLength, false);
							this.Stream.Seek(position, SeekOrigin.Begin);
							this.Stream.Write(data, 0, data.Length);
						}
						catch (IOException ex)
						{
							Properties.Log.Write(Properties.MethodSecurity.Creating + ex.ToString(), false);
							throw;
						}
					}
					// The position advances even when the write was skipped, so later data keeps
					// its offset.
					position += length;
				}
			}
			while (!finished);
		}

		/// <summary>
		/// Sends a write command, then streams file sectors to the device. fileSector and
		/// byteOffset give the file position, and the count is cut down to the sectors the file
		/// still holds.
		/// </summary>
		public void WriteSectors(DeviceConnection connection, string startSector, string count, string type, string fileSector, string byteOffset, string sectorSize, string partition, string label, bool confirm, int? confirmCount)
		{
			long total;
			if ((total = Convert.ToInt64(count)) == 0L)
			{
				total = int.MaxValue;
			}
			long start = Convert.ToInt64(fileSector);
			long offset = Convert.ToInt64(byteOffset);
			long blockSize = Convert.ToInt64(sectorSize);
			long partitionValue = Convert.ToInt64(partition);
			// end is the file length in sectors, rounded up. A 5000-byte file with 512-byte
			// sectors gives (5000 + 511) / 512 = 10. With fileSector 2 and count 0, which is taken
			// as int.MaxValue, total becomes 8. With count 5, end becomes 7 instead.
			long end = (this.GetLength() + blockSize - 1L) / blockSize;
			if (end - start <= total)
			{
				total = end - start;
			}
			else
			{
				end = start + total;
			}
			string text = string.Format(Properties.HttpResolve.NameFile, new object[]
			{
				blockSize,
				total,
				startSector,
				partitionValue,
				label
			});
			connection.Device.SendCommand(text, false);
			long current = start;
			while (current < end)
			{
				long blocks;
				// Each batch is at most SectorsPerWrite sectors. Its file position is computed
				// from the sector index, so each batch reads its own slice.
				if (end - current >= connection.Device.SectorsPerWrite)
				{
					blocks = connection.Device.SectorsPerWrite;
				}
				else
				{
					blocks = end - current;
				}
				long position = offset + blockSize * current;
				// The last batch can be shorter than Device.SectorsPerWrite sectors. Advancing by the
				// full SectorsPerWrite is still correct, because after that batch current passes end
				// and the loop stops.
				int size = (int)(blockSize * blocks);
				int readLength = 0;
				// When ReadBlock reads from the stream, a short final read leaves zero bytes at
				// the end of the buffer. The whole buffer is still sent.
				byte[] data = this.ReadBlock(position, size, ref readLength);
				connection.Device.Write(data, 0, data.Length);
				current += connection.Device.SectorsPerWrite;
			}
			if (confirm)
			{
				text = null;
				// confirmCount must have a value whenever confirm is true, since .Value throws on
				// null.
				if (!connection.Device.WaitForAcks(ref text, confirmCount.Value))
				{
					throw new Exception(text);
				}
			}
		}

		/// <summary>
		/// Writes a sparse image. It validates the file header, then walks the chunks in order,
		/// keeping fileOffset in the file and sector on the device in step.
		/// </summary>
		public void WriteSparse(DeviceConnection connection, string startSector, string maxSectors, string type, string flags, string sectorSize, string partition, string label)
		{
			string text = ParallelPosition.Xml;
			long sector = Convert.ToInt32(startSector);
			int maxCount = Convert.ToInt32(maxSectors);
			int flagValue = Convert.ToInt32(flags);
			long fileOffset = 0L;
			int blockSize = Convert.ToInt32(sectorSize);
			Convert.ToInt32(partition);
			SparseImageHeader sparseImageHeader = default(SparseImageHeader);
			// Each failed check logs and replaces text. Nothing is thrown until every check has
			// run, so the exception carries text as the last failed check left it.
			if (flagValue != 0)
			{
				text = ConnectType.MatchByte;
				Properties.Log.Write(connection.Device.Port.PortName, text, true);
			}
			if (blockSize == 0)
			{
				text = ConnectType.MatchByte;
				Properties.Log.Write(connection.Device.Port.PortName, ConnectType.MatchByte, true);
			}
			int headerSize = global::System.Runtime.InteropServices.Marshal.SizeOf<SparseImageHeader>(sparseImageHeader);
			int readLength = 0;
			sparseImageHeader = (SparseImageHeader)StructConverter.FromBytes(this.ReadBlock(fileOffset, headerSize, ref readLength), typeof(SparseImageHeader));
			// fileOffset moves by the header size the file declares, not by the struct size, so
			// any extra header bytes are skipped.
			fileOffset += sparseImageHeader.uFileHeaderSize;
			if (sparseImageHeader.uMagic != SparseImageHeader.Magic)
			{
				text = ConnectType.MatchByte;
				Properties.Log.Write(connection.Device.Port.PortName, string.Format(ElementLongItem.PolicyBuffer, sparseImageHeader.uMagic.ToString()), true);
			}
			if (sparseImageHeader.uMajorVersion != 1)
			{
				text = Properties.StateWebMode.QueryRange;
				Properties.Log.Write(connection.Device.Port.PortName, string.Format(Renderer.ChainLog, sparseImageHeader.uMajorVersion.ToString()), true);
			}
			if (blockSize != 0 && sparseImageHeader.uBlockSize % blockSize != 0L)
			{
				text = ConnectType.MatchByte;
				Properties.Log.Write(connection.Device.Port.PortName, string.Format(ElementLongItem.PolicyBuffer, sparseImageHeader.uBlockSize.ToString()), true);
			}
			// Rejects an image larger than maxCount device sectors. For example, uBlockSize 4096
			// times 1000 blocks over 512-byte sectors is 8000 sectors. The product is computed as
			// ulong so it does not overflow 32 bits.
			if (blockSize != 0 && maxCount != 0 && (long)((ulong)sparseImageHeader.uBlockSize * sparseImageHeader.uTotalBlocks) / blockSize > maxCount)
			{
				text = BindingStatementFilter.SpiColor;
				Properties.Log.Write(connection.Device.Port.PortName, string.Format(Properties.MessageObject.Border, ((long)((ulong)sparseImageHeader.uBlockSize * sparseImageHeader.uTotalBlocks) / blockSize).ToString(), maxCount.ToString()), true);
			}
			if (!string.IsNullOrEmpty(text))
			{
				throw new Exception(text);
			}
			int writtenChunks = 0;
			for (int chunkIndex = 1; chunkIndex <= sparseImageHeader.uTotalChunks; chunkIndex++)
			{
				SparseChunkHeader sparseChunkHeader = default(SparseChunkHeader);
				int chunkHeaderSize = global::System.Runtime.InteropServices.Marshal.SizeOf<SparseChunkHeader>(sparseChunkHeader);
				byte[] headerData = this.ReadBlock(fileOffset, chunkHeaderSize, ref readLength);
				sparseChunkHeader = (SparseChunkHeader)StructConverter.FromBytes(headerData, typeof(SparseChunkHeader));
				fileOffset += sparseImageHeader.uChunkHeaderSize;
				// Chunk size in bytes and in device sectors. For example, uBlockSize 4096,
				// uChunkSize 3 and 512-byte sectors give 12288 bytes and 24 sectors.
				ulong chunkBytes = (ulong)sparseImageHeader.uBlockSize * sparseChunkHeader.uChunkSize;
				long chunkLength = (long)chunkBytes;
				long chunkSectors = (long)chunkBytes / blockSize;
				// Chunks of this type carry their data in the file right after the chunk header,
				// so the total size must equal header size plus chunkLength.
				if (sparseChunkHeader.uChunkType == 51905)
				{
					if (sparseChunkHeader.uTotalSize != sparseImageHeader.uChunkHeaderSize + chunkLength)
					{
						Properties.Log.Write(connection.Device.Port.PortName, ConnectType.MatchByte, true);
						Properties.Log.Write(connection.Device.Port.PortName, BorderCallback.CreateStack + sparseChunkHeader.uTotalSize + Label.MaxHandle + sparseImageHeader.uChunkHeaderSize + ExpressionSchemaSettings.Allowed + chunkLength, true);
						throw new Exception(ConnectType.MatchByte);
					}
					writtenChunks++;
					bool confirm = false;
					int confirmCount = 0;
					// Acknowledgements are awaited in groups. With 10 chunks or fewer, the wait
					// happens once, at the last chunk, for all written chunks. Otherwise it
					// happens after every tenth written chunk and at the last chunk for the
					// remainder. Example: 25 chunks, all written, wait for 10 after chunks 10 and
					// 20, then for 5 after chunk 25.
					if (sparseImageHeader.uTotalChunks <= 10U)
					{
						if (chunkIndex == sparseImageHeader.uTotalChunks)
						{
							confirmCount = writtenChunks;
							confirm = true;
						}
					}
					else
					{
						if (writtenChunks % 10 == 0)
						{
							confirmCount = 10;
							confirm = true;
						}
						else if (chunkIndex == sparseImageHeader.uTotalChunks)
						{
							confirmCount = writtenChunks % 10;
							confirm = true;
						}
					}
					// WriteSectors takes the file position as a sector index plus a byte remainder. It
					// rebuilds the position as remainder + sectorSize * index, which equals
					// fileOffset.
					this.WriteSectors(connection, sector.ToString(), chunkSectors.ToString(), type, (fileOffset / blockSize).ToString(), (fileOffset % blockSize).ToString(), sectorSize, partition, label, confirm, confirmCount);
					fileOffset += blockSize * chunkSectors;
					sector += chunkSectors;
				}
				else if (sparseChunkHeader.uChunkType == 51907)
				{
					// Chunks of this type have no body in the file, so only sector advances. A
					// size mismatch is logged but not thrown.
					if (sparseChunkHeader.uTotalSize != sparseImageHeader.uChunkHeaderSize)
					{
						Properties.Log.Write(connection.Device.Port.PortName, ConnectType.MatchByte, true);
						Properties.Log.Write(connection.Device.Port.PortName, Properties.GraphicsGroupMode.CalledWrite + sparseChunkHeader.uTotalSize + Label.MaxHandle + sparseImageHeader.uChunkHeaderSize + ExpressionSchemaSettings.Allowed + chunkLength, true);
					}
					sector += chunkSectors;
					// If the last chunk is of this type, no write follows to trigger the final
					// wait. The acknowledgements still pending from written chunks are awaited
					// here.
					if (chunkIndex == sparseImageHeader.uTotalChunks)
					{
						int pending = writtenChunks % 10;
						if (pending > 0)
						{
							text = null;
							if (!connection.Device.WaitForAcks(ref text, pending))
							{
								throw new Exception(text);
							}
						}
					}
				}
				else if (sparseChunkHeader.uChunkType == 51906)
				{
					// Chunks of this type have a single 4-byte value as their body. The loop below
					// repeats that value over chunkSectors sectors.
					if (sparseChunkHeader.uTotalSize != sparseImageHeader.uChunkHeaderSize + 4U)
					{
						Properties.Log.Write(connection.Device.Port.PortName, ConnectType.MatchByte, true);
						throw new Exception(ConnectType.MatchByte);
					}
					writtenChunks++;
					bool confirm = false;
					int confirmCount = 0;
					if (sparseImageHeader.uTotalChunks <= 10U)
					{
						if (chunkIndex == sparseImageHeader.uTotalChunks)
						{
							confirmCount = writtenChunks;
							confirm = true;
						}
					}
					else
					{
						if (writtenChunks % 10 == 0)
						{
							confirmCount = 10;
							confirm = true;
						}
						else if (chunkIndex == sparseImageHeader.uTotalChunks)
						{
							confirmCount = writtenChunks % 10;
							confirm = true;
						}
					}
					long fillTotal = chunkSectors;
					long fillStart = fileOffset / blockSize;
					long fillBlockSize = blockSize;
					long partitionValue = Convert.ToInt64(partition);
					// The filled sectors exist only on the device, so the whole chunk is sent even
					// where it runs past the end of the file.
					long fillEnd = fillStart + fillTotal;
					text = string.Format(Properties.HttpResolve.NameFile, new object[]
					{
						fillBlockSize,
						fillTotal,
						sector.ToString(),
						partitionValue,
						label
					});
					connection.Device.SendCommand(text, false);
					long current = fillStart;
					while (current < fillEnd)
					{
						long blocks;
						if (fillEnd - current >= connection.Device.SectorsPerWrite)
						{
							blocks = connection.Device.SectorsPerWrite;
						}
						else
						{
							blocks = fillEnd - current;
						}
						long position = fileOffset;
						int size = (int)(fillBlockSize * blocks);
						float progress = 0f;
						byte[] fillData;
						if (PhysicalSource.Physical && this.FilePath.ToLower().IndexOf(DataAccess.Read(MetricsZeroException.SupportedStream)) < 0)
						{
							fillData = PhysicalSource.Read(this.FilePath, position, size, ref progress);
						}
						else
						{
							long fileLength = this.Stream.Length;
							fillData = new byte[size];
							byte[] pattern = new byte[4];
							// Reads the 4-byte value at fileOffset and copies it size / 4 times
							// across the buffer. Progress is the file position over the stream
							// length.
							this.Stream.Seek(position, SeekOrigin.Begin);
							int patternLength = this.Stream.Read(pattern, 0, 4);
							int copied = 0;
							for (int repeat = 1; repeat <= size / 4; repeat++)
							{
								Array.ConstrainedCopy(pattern, 0, fillData, copied, patternLength);
								copied += patternLength;
							}
							progress = (float)position / fileLength;
						}
						DeviceStatus.Update(this.Device, progress, null, ConverterElementMui.Member, false);
						connection.Device.Write(fillData, 0, fillData.Length);
						current += connection.Device.SectorsPerWrite;
					}
					if (confirm)
					{
						text = null;
						if (!connection.Device.WaitForAcks(ref text, confirmCount))
						{
							throw new Exception(text);
						}
					}
					// Steps past the 4-byte fill value in the file, while sector moves past the
					// filled sectors.
					fileOffset += 4L;
					sector += chunkSectors;
				}
				else
				{
					// An unknown chunk type, such as a CRC chunk, is logged and skipped, and
					// fileOffset is moved past its body.
					Properties.Log.Write(connection.Device.Port.PortName, string.Format(Renderer.ChainLog, sparseChunkHeader.uChunkType.ToString()), true);
					fileOffset += (long)sparseChunkHeader.uTotalSize - sparseImageHeader.uChunkHeaderSize;
				}
			}
		}

		/// <summary>
		/// Returns a buffer for size bytes at offset, sets readLength to the bytes actually read
		/// and reports progress. From the stream, the buffer is always size long and is zero-padded
		/// after a short read. Progress is offset over the stream length, so offset 1024 in a
		/// 4096-byte file gives 0.25.
		/// </summary>
		public byte[] ReadBlock(long offset, int size, ref int readLength)
		{
			float progress = 0f;
			if (PhysicalSource.Physical && this.FilePath.ToLower().IndexOf(DataAccess.Read(MetricsZeroException.SupportedStream)) < 0)
			{
				byte[] array = PhysicalSource.Read(this.FilePath, offset, size, ref progress);
				readLength = array.Length;
				DeviceStatus.Update(this.Device, progress, null, ConverterElementMui.Member, false);
				return array;
			}
			long length = this.Stream.Length;
			byte[] buffer = new byte[size];
			this.Stream.Seek(offset, SeekOrigin.Begin);
			readLength = this.Stream.Read(buffer, 0, size);
			progress = (float)offset / length;
			DeviceStatus.Update(this.Device, progress, null, ConverterElementMui.Member, false);
			return buffer;
		}

		/// <summary>
		/// A Length of 0 is read as unknown, so the size is fetched from disk again. An empty file
		/// also takes this path.
		/// </summary>
		public long GetLength()
		{
			if (this.Length == 0L)
			{
				return new FileInfo(this.FilePath).Length;
			}
			return this.Length;
		}

		public void Close()
		{
			// Does nothing when Stream was never set, for example when Open threw.
			if (this.Stream != null)
			{
				this.Stream.Close();
				this.Stream.Dispose();
			}
		}
	}
}
