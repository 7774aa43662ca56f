/*
 * Keeps two byte caches per I/O group for a serial-attached device: the PC copy, which callers
 * change and read, and the last known device copy. Writes are compared against the device copy,
 * and only the changed byte range is queued as write messages. Reads are queued as chunked
 * messages. ProcessIo drains the read queue first and then the write queue, over the COM port or,
 * in offline mode, by copying between the caches. The symbol table maps section IDs to offsets and
 * picks the command bytes. TestFirmwareVersion picks which table to load, and ResetCache resizes
 * the caches to fit it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TorvaRia
{
	public class ADdb 
	{
		public int NumberOfDeviceConnectsDetected
		{
			get
			{
				return fNumberOfDeviceConnectsDetected; 
			}
		}

		#region Reset and Flush methods

		/// <summary>
		/// Empties both queues and makes sure each area's cache is at least Start + Length bytes
		/// long. For example, an area at 0x100 of length 0x40 needs 0x140 bytes. The test looks
		/// only at the device cache. When it is too short, both caches for that group are replaced
		/// with new zeroed arrays. Caches that are already long enough keep their contents. The
		/// connect counter is raised on every call, including the one made by the constructor.
		/// </summary>
		public void ResetCache()
		{
			AComPort.DebugPrint("Clearing cache");

			fPendingWrites.Clear();
			fPendingReads.Clear();

			// The areas for version, fast status, params, maps and diagnostics.
			string[] allValueAreas = {"v", "s", "p", "m", "d"};
			foreach (string valueArea in allValueAreas)
			{
				AMapPosition wholeArea = fSymbolTable.GetMapPosById(valueArea);
				int minLengthToClear = wholeArea.Start + wholeArea.Length;
				int currentLength = 0;

				if (fDeviceBytes.ContainsKey(wholeArea.IoGroup))
				{
					currentLength = fDeviceBytes[wholeArea.IoGroup].Length;
				}

				if (minLengthToClear > currentLength)
				{
					fDeviceBytes[wholeArea.IoGroup] = new byte[minLengthToClear];
					fPcBytes[wholeArea.IoGroup] = new byte[minLengthToClear];
				}
			}

			++fNumberOfDeviceConnectsDetected;
		}
		#endregion
 
		/// <summary>
		/// Picks the first command byte. A write is allowed only for ParamAndMap and uses 0x01; a
		/// write to any other group falls through to the exception. A read uses the IoGroup value
		/// itself as the command, except for fast status.
		/// </summary>
		private byte GetCmd(bool writing, IoGroup ioGroup)
		{
			if (writing)
			{
				if (IoGroup.ParamAndMap == ioGroup)
				{
					return 0x01;
				}
			}
			else
			{
				byte rv = (byte)ioGroup;

				// if we're reading the fast status, swap in the version specific command.
				if (IoGroup.FastStatus == ioGroup)
				{
					// The flag file keeps the default fast status command.
					if (System.IO.File.Exists("c:\\temp\\PrileVanUseLegacyFastStatus.flag") == false)
					{
						// Fast status uses command 0x07 on the Qualeza table and 0x08 on any
						// non-legacy table. The legacy table, or the flag file being present,
						// keeps the IoGroup value.
						if (ASymbolTable.kQualezaVersion1 == fSymbolTable.Version)
						{
							rv = 0x07;
						}
						else
						{
							if (fSymbolTable.Version != ASymbolTable.kLegacyVersion)
							{
								rv = 0x08;
							}
						}
					}
				}

				return rv;
			}

			throw new Exception(string.Format("Unknown I/O command for writing = {0}, IO Group = {1}", writing.ToString(), ioGroup.ToString()));

		}

		/// <summary>
		/// Probes the current table, then legacy, then Qualeza by reading fast status. Each
		/// fallback loads its table before the read, because GetReadCommand takes the command and
		/// length from the loaded table.
		/// </summary>
		public void TestFirmwareVersion()
		{
			// Set through the out arguments of each Read, so after the fallbacks it holds the
			// result of whichever attempt ran last.
			bool bPortIsOpen = false;
			// Kept so the bail-out path can restore it, and so a table change can be detected
			// before deciding on ResetCache.
			int originalSymbolTableVersion = fSymbolTable.Version;
			try
			{
				// Cleared first so that, unless a fast status read reaches the connectivity check
				// below, the next ProcessIo calls this method again.
				fTestedForConnection = false;
				AComPort.DebugPrint("Testing firmware version");

				AMapPosition readPos;
				byte[] readCmd;
				byte[] bytesRead;

				// 1) Attempt to read fastStatus in present mode
				try
				{
					readPos = fSymbolTable.GetMapPosById("s");
					readCmd = GetReadCommand(ref readPos);
					bytesRead = new byte[readPos.Length];

					fComPort.Read(readCmd, bytesRead, "Reading fast status", out bPortIsOpen);
				}
				catch
				{
					try
					{
						// 2) then resort to legacy reading of fastStatus
						AComPort.DebugPrint("Falling back to legacy firmware version");
						fSymbolTable.LoadVersion(ASymbolTable.kLegacyVersion);

						readPos = fSymbolTable.GetMapPosById("s");
						readCmd = GetReadCommand(ref readPos);
						bytesRead = new byte[readPos.Length];

						fComPort.Read(readCmd, bytesRead, "Reading fast status", out bPortIsOpen);
					}
					catch
					{
						bool bTryQualeza = true;
						try
						{
							// 3) then resort to Qualeza reading of fastStatus
							AComPort.DebugPrint("Falling back to Qualeza firmware version");
							fSymbolTable.LoadVersion(ASymbolTable.kQualezaVersion1);

							readPos = fSymbolTable.GetMapPosById("s");
							readCmd = GetReadCommand(ref readPos);
							bytesRead = new byte[readPos.Length];

							fComPort.Read(readCmd, bytesRead, "Reading fast status", out bPortIsOpen);

							bTryQualeza = false;
						}
						catch
						{
							bTryQualeza = true;
						}

						if (bTryQualeza)
						{
							// yikes, we're really lost - we can't connect in any way.  :( 
							AComPort.DebugPrint("Falling back to legacy firmware version didn't help, so continuing");

							// All three probes failed. The original table is restored and the
							// counter raised without a cache reset. fTestedForConnection stays
							// false, so the next ProcessIo probes again.
							fSymbolTable.LoadVersion(originalSymbolTableVersion);
							++fNumberOfDeviceConnectsDetected;
							AComPort.DebugPrint("Lack basic connectivity, so bailing from TestFirmwareVersion");
							return;
						}
					}
				}

				// Make sure the device answered.
				if (false == bPortIsOpen)
				{
					AComPort.DebugPrint("Error, Device not found on current port!");

					// Nothing inside the method catches this, so it reaches the caller, such as
					// ProcessIo.
					throw new Exception("Device not found on current port");
				}
				else
				{
					fTestedForConnection = true;
				}

				// The Qualeza table has no version read and stops here, after resetting the cache
				// only on the first connect or when the table changed.
				if (ASymbolTable.kQualezaVersion1 == fSymbolTable.Version)
				{
					if (fNumberOfDeviceConnectsDetected == 0 || fSymbolTable.Version != originalSymbolTableVersion)
					{
						AComPort.DebugPrint("Either first time, or symbol table version change detected");

						ResetCache();
					}

					return;
				}

				try
				{
					AComPort.DebugPrint("Attempting firmware ver read; setting to max known version");

					// The max known table is loaded so the "v" area and its read command exist
					// before the version is known.
					fSymbolTable.LoadVersion(ASymbolTable.kMaxKnownVersion);

					readPos = fSymbolTable.GetMapPosById("v");
					readCmd = GetReadCommand(ref readPos);
					bytesRead = new byte[readPos.Length];

					fComPort.DiscardAvailableBytes();
					fComPort.Read(readCmd, bytesRead, "Reading symbol table version", out bPortIsOpen);
					if (bPortIsOpen)
					{
						// The last two bytes of the reply form the table version, high byte first.
						// A version of 0 leaves the max known table loaded.
						int ver = bytesRead[bytesRead.Length - 1] + (bytesRead[bytesRead.Length - 2] << 8);

						AComPort.DebugPrint("Discovered symbol table version of: " + ver.ToString());

						// only load a version other than 0 (00 in hex)...
						if (ver != fSymbolTable.Version &&
							ver != 0)
						{
							fSymbolTable.LoadVersion(ver);
						}

						// The reply must be exactly four bytes. The first two are the firmware
						// version in hundredths: 0x01 0x2C gives 300, stored as "V3.00".
						if (4 != bytesRead.Length)
						{
							throw new Exception("Internal error, version assertion");
						}

						int verInt = bytesRead[1] + (bytesRead[0] << 8);
						fFirmwareVerStr = "V" + ((double)verInt / 100.0).ToString("0.00");
					}

				}
				catch
				{
					// Any failure of the version read, including the length check, leads to the
					// legacy table below.
					bPortIsOpen = false;
				}

				if (!bPortIsOpen)
				{
					AComPort.DebugPrint("Falling back to legacy version");
					fSymbolTable.LoadVersion(ASymbolTable.kLegacyVersion);
				}
				// The caches are reset only on the first connect or when the loaded table differs
				// from the one at entry. In that case the queues are also emptied.
				if (fNumberOfDeviceConnectsDetected == 0 || fSymbolTable.Version != originalSymbolTableVersion)
				{
					AComPort.DebugPrint("Either first time, or symbol table version change detected");

					ResetCache();
				}
			}
			finally
			{
			}
		}
		

		/// <summary>
		/// Guards against re-entry: a call that comes in while the queues are being drained returns
		/// at once and does nothing.
		/// </summary>
		private bool fProcessingIo = false;




		private void ProcessIo()
		{
			if (fProcessingIo)
			{
				return;
			}

			// Offline, no port is used. Each queued read copies device bytes into the PC cache,
			// and each write copies PC bytes into the device cache. Reads are handled before
			// writes.
			if (AComPort.OfflineMode)
			{
				fProcessingIo = true;

				try
				{
					int totalCount = fPendingWrites.Count + fPendingReads.Count;
					int completeCount = 0;

					foreach(Queue<AMapPosition> queueToParse in new Queue<AMapPosition>[] 
					{
						fPendingReads, fPendingWrites
					})
					{
						foreach (AMapPosition mapPos in queueToParse)
						{
							++completeCount;

							// Progress is the fraction of queued items handled so far, and it is
							// shown only while below 1. For example, with 4 items, 0.25, 0.5 and
							// 0.75 are shown.
							double propComplete = (double)completeCount / (double)Math.Max(totalCount, 1);

							if (propComplete < 1)
							{
								fComPort.ReconnectDialog.ShowConnectingIndicator((double)completeCount / (double)totalCount);
							}

							for (int i=0; i < mapPos.Length; i++)
							{
								if (System.Object.ReferenceEquals(queueToParse, fPendingReads))
								{
									fPcBytes[mapPos.IoGroup][mapPos.Start + i] = fDeviceBytes[mapPos.IoGroup][mapPos.Start + i];
								}
								else
								{
									fDeviceBytes[mapPos.IoGroup][mapPos.Start + i] = fPcBytes[mapPos.IoGroup][mapPos.Start + i];
								}
							}
						}

						queueToParse.Clear();

					}

					fComPort.ReconnectDialog.HideConnectingIndicator();
				}
				finally
				{
					fProcessingIo = false;
				}
			}
			else
			{
				// Online, the firmware version is probed first if no connection has been
				// confirmed, so that the right table drives the commands.
				if (!fTestedForConnection)
				{
					TestFirmwareVersion();
				}

				int maxMessage = 0;
				double propComplete = 0;
				fProcessingIo = true;
				try
				{
					// Time of the last successful command. The 5 and 10 second offline steps below
					// are measured from it.
					long msLastCommandSuccess = fComPort.GetMsTickCount();


					foreach (Queue<AMapPosition> queueToParse in new Queue<AMapPosition>[] 
					{
						fPendingReads, fPendingWrites
					})
					{
						bool reading = System.Object.ReferenceEquals(queueToParse, fPendingReads);

						// The loop also stops as soon as offline mode is switched on, leaving any
						// remaining items queued.
						while (0 < queueToParse.Count && AComPort.OfflineMode == false)
						{
							// Track progress of pending i/o.
							int currentRequests = fPendingReads.Count + fPendingWrites.Count;
							maxMessage = Math.Max(maxMessage, currentRequests);
							// maxMessage is the peak number of pending items, so progress is (peak
							// - current) / peak. For example, a peak of 20 with 5 left gives 0.75.
							propComplete = (double)(maxMessage - currentRequests) / Math.Max(maxMessage, 1);
						    
							// If we have more than 5 pending commands in total, then we display progress 
							// if we're not overriding.
							if (5 < maxMessage)
							{
								if (!(null == fComPort.ReconnectDialog) &&
									rbfIgnoreMaxReadCount == false)
								{
									fComPort.ReconnectDialog.ShowConnectingIndicator(propComplete);
								}
							}

							// The item is only peeked, so a failed command leaves it at the front
							// to be retried on the next pass of the loop.
							AMapPosition mapPos = queueToParse.Peek();

							byte[] command;
							byte[] resultBytes;

							try
							{
								if (reading)
								{
									// GetReadCommand may replace mapPos for the version and fast
									// status groups, so the buffer is sized after the call.
									command = GetReadCommand(ref mapPos);
									resultBytes = new byte[mapPos.Length];
								}
								else
								{
									resultBytes = new byte[mapPos.Length];
									for (int i = 0; i < mapPos.Length; i++)
									{
										resultBytes[i] = fPcBytes[mapPos.IoGroup][mapPos.Start + i];
									}

									command = GetWriteCommand(resultBytes, mapPos.Start, mapPos.IoGroup);
								}
							}
							catch (Exception e)
							{
								AComPort.DebugPrint(string.Format(
										"ADdb.ProcessIo: Error in {0} mapPos start: {1} length: {2} group: {3}",
										reading ? "reading" : "writing",
										mapPos.Start,
										mapPos.Length,
										mapPos.IoGroup.ToString()
									)
								);
								AComPort.DebugPrint(e.ToString());
								throw;
							}

							bool commandSuccessful = false;
							try
							{
								if (reading)
								{
									fComPort.Read(command, resultBytes, mapPos.Context, out commandSuccessful);
								}
								else
								{
									fComPort.Write(command, mapPos.Context, out commandSuccessful);
									// A 10 ms pause after each write before the next command.
									System.Threading.Thread.Sleep(10);
								}

								if (commandSuccessful)
								{
									msLastCommandSuccess = fComPort.GetMsTickCount();
								}
							}
							catch
							{
								commandSuccessful = false;
							}

							if (!commandSuccessful)
							{
								// A failed command triggers a new probe. The probe may load
								// another table and call ResetCache, which empties the queues.
								TestFirmwareVersion();
							}

							if (commandSuccessful)
							{
								// A successful command stops automatic port selection and saves
								// the current port as the default.
								AComPort.AutoConfigPort = false;
								fComPort.SaveDefaultPort();

								// Checked because the probe above may have emptied the queue
								// through ResetCache.
								if (queueToParse.Count > 0)
								{
									queueToParse.Dequeue();
									// On success both caches take the bytes, so the device copy
									// matches the PC copy for that range. For writes these are the
									// bytes that were sent.
									for (int i = 0; i < resultBytes.Length; i++)
									{
										fDeviceBytes[mapPos.IoGroup][mapPos.Start + i] = resultBytes[i];
										fPcBytes[mapPos.IoGroup][mapPos.Start + i] = resultBytes[i];
									}
								}
							}
							else
							{
								if (!(null == fComPort.ReconnectDialog) &&
									rbfIgnoreMaxReadCount == false)
								{
									fComPort.ReconnectDialog.ShowConnectingIndicator(propComplete);
								}
								long msOfflineInterval = fComPort.GetMsTickCount() - msLastCommandSuccess;
								// After more than 5 seconds without success, the port is dropped,
								// marked bad and reopened; if reopening throws, the port settings
								// are reset. After more than 10 seconds the connection dialog is
								// shown. If the dialog returns false, the current queue is
								// abandoned, but the write queue is still visited afterwards.
								if (5000 < msOfflineInterval)
								{
									fComPort.Disconnect();
									fComPort.MarkPortAsBad();
									try
									{
										fComPort.TryOpenSinglePort();

										// Note: this shouldn't get called unless the attempt to open the
										// saved port succeeded, and we have a connection.
										AComPort.LastErrorMsg = "Failed to establish connection to device.";
									}
									catch
									{
										fComPort.ResetPortSettings();
									}

									if (10000 < msOfflineInterval)
									{
										if (!(null == fComPort.ReconnectDialog))
										{
											if (false == fComPort.ReconnectDialog.ShowConnectionDialog(out fOfflineDeviceType))
											{
												break;
											}
											fComPort.ReconnectDialog.ShowConnectingIndicator(propComplete);
										}
									}
								}
							}
						}
					}
				}
				finally
				{
					fProcessingIo = false;
					if (!(null == fComPort.ReconnectDialog))
					{
						fComPort.ReconnectDialog.HideConnectingIndicator();
					}
				}
			}
		}

		/// <summary>
		/// Only in offline mode is the device type replaced, with the type picked in the connection
		/// dialog. Until one is picked it stays None.
		/// </summary>
		public void OverrideDeviceType(ref DeviceType deviceType)
		{
			if (AComPort.OfflineMode)
			{
				deviceType = fOfflineDeviceType;
			}
		}

		/// <summary>
		/// Splits a byte range into messages of at most maxDataSize bytes. For example, length 70
		/// with a maximum of 32 gives 32, 32 and 6. A length of 0 gives an empty array.
		/// </summary>
		private AMapPosition[] DivideForMsg(int offset, int length, IoGroup ioGroup, int maxDataSize, string context)
		{
			// A single mapPos may have to be split into multiple messages.
			int newOffset;
			if (ASymbolTable.kLegacyVersion == fSymbolTable.Version)
			{
				// Assume that all values are packed on 32 byte boundaries in legacy mode
				newOffset = 0x0fffffe0 & offset;
				length += offset - newOffset;
				offset = newOffset;
			}

			AMapPosition[] rv = new AMapPosition[(int)Math.Ceiling((double)length / (double)maxDataSize)];
			if (0 < length)
			{
				for (int i = 0; i < rv.Length; i++)
				{
					int currentLength = length > maxDataSize ? maxDataSize : length;
                    
					rv[i] = new AMapPosition(offset, currentLength, ioGroup, null, context);

					length -= currentLength;
					offset += currentLength;
					if (0 > length)
					{
						throw new Exception(string.Format("Data failed internal consistency check: {0}", length));
					}
				}
			}

			return rv;
		}

		/// <summary>
		/// Builds the write frame: command byte, offset high byte, offset low byte, length, then
		/// the data. For example, 3 bytes at 0x0123 give 01 01 23 03 followed by the data bytes.
		/// </summary>
		private byte[] GetWriteCommand(byte[] bytes, int offset, IoGroup ioGroup)
		{
			if (IoGroup.ParamAndMap != ioGroup)
			{
				throw new Exception(string.Format("Unable to write to IO group '{0}'.", ioGroup.ToString()));
			}

			if (kMaxWriteLen < bytes.Length)
			{
				throw new Exception(string.Format("Tried to write too large a block to IO group '{0}' (length {1}).", ioGroup.ToString(), bytes.Length));
			}

			byte[] rv = new byte[4 + bytes.Length];
			rv[0] = GetCmd(true, ioGroup);
			WriteInt16ToBytes(offset, rv, 1);
			rv[3] = (byte)(bytes.Length);

			int bytesOffset = 4;

			bytes.CopyTo(rv, bytesOffset);

			// Debug prints byte array to output window on PC
			System.Diagnostics.Debug.WriteLine("Write command: " + ByteArrToStr(rv));            

			return rv;
		}

		/// <summary>
		/// Two lowercase hex digits per byte, with no separators, e.g. "01ff".
		/// </summary>
		private string ByteArrToStr(byte[] writeCmd)
		{
			StringBuilder output = new StringBuilder();

			foreach (byte one in writeCmd)
			{
				output.Append(one.ToString("x").PadLeft(2, '0'));
			}

			return output.ToString();
		}

		/// <summary>
		/// The 255-byte limit matches the one-byte length field of the 4-byte read frame.
		/// </summary>
		private byte[] GetReadCommand(ref AMapPosition mapPos)
		{
			if (kMaxReadLen < mapPos.Length)
			{
				throw new Exception(string.Format("Tried to read too large a block in IO group '{0}' (length {1}).", mapPos.IoGroup.ToString(), mapPos.Length));
			}

			byte[] rv;

			// Firmware version and fast status are read with a single byte command.
			if (IoGroup.FirmwareVersion == mapPos.IoGroup ||
				IoGroup.FastStatus == mapPos.IoGroup)
			{
				string mapKeyForFSVersionCmd = (IoGroup.FirmwareVersion == mapPos.IoGroup ? "v" : "s");

				// pull the new mapKey HERE, before the command is built,
				// to get the right command for either the FirmwareVersion OR the FastStatus
				mapPos = fSymbolTable.GetMapPosById(mapKeyForFSVersionCmd);

				rv = new byte[1] { GetCmd(false, mapPos.IoGroup) };
			}
			else
			{
				rv = new byte[4];
				rv[0] = GetCmd(false, mapPos.IoGroup);
				WriteInt16ToBytes(mapPos.Start, rv, 1);
				rv[3] = (byte)(mapPos.Length);
			}


			// Debug prints byte array to output window on PC
			System.Diagnostics.Debug.WriteLine("Read command: " + ByteArrToStr(rv));

			return rv;
		}

		/// <summary>
		/// Writes the low 16 bits high byte first: 0x1234 becomes 12 34. Any higher bits are
		/// dropped.
		/// </summary>
		public static void WriteInt16ToBytes(int intValue, byte[] bytes, int offset)
		{
			bytes[offset] = (byte)(((int)intValue & 0xFF00) >> 8);
			bytes[offset + 1] = (byte)((int)intValue & 0xFF);
			
		}


		/// <summary>
		/// Reverses WriteInt16ToBytes: 12 34 gives 0x1234.
		/// </summary>
		public static int ReadInt16FromBytes(byte[] bytes, int offset)
		{
			return (int)( (bytes[offset] << 8) | (bytes[offset + 1]));
		}

		/// <summary>
		/// Stores the new bytes in the PC cache, then trims leading and trailing bytes that already
		/// match the device cache. For example, device 00 05 07 00 and new bytes 00 06 07 00 at
		/// offset 10 leave one byte to send, at offset 11. Only that range is queued.
		/// </summary>
		private void WriteEnqueueOnly(byte[] writeBytes, int offset, IoGroup ioGroup, string context)
		{
			int startOffset = offset;

			byte[] pcBytes = fPcBytes[ioGroup];
			byte[] deviceBytes = fDeviceBytes[ioGroup];
			int length = writeBytes.Length;
            
			for (int i=0; i < length; i++)
			{
				pcBytes[offset + i] = writeBytes[i];
			}

			// Advance past the part of the string that doesn't need to be updated
			// because the device and the pc have the same value.
			while (offset < pcBytes.Length && deviceBytes[offset] == pcBytes[offset] && length > 0)
			{
				offset++;
				length--;
			}
			// Remove the part of the string at the end that also doesn't need to be updated, for the same reason.
			while (length > 0 && deviceBytes[offset + length - 1] == pcBytes[offset + length - 1])
			{
				length--;
			}

			if (0 < length)
			{
				byte[] bytes = new byte[length];
				for (int i = 0; i < length; i++)
				{
					bytes[i] = writeBytes[offset - startOffset + i];
				}

				AMapPosition[] msgReqs = DivideForMsg(offset, bytes.Length, ioGroup, kMaxWriteLen, "Writing " + context);
				foreach (AMapPosition msgReq in msgReqs)
				{
					fPendingWrites.Enqueue(msgReq);
				}

				// The device cache is updated when the item is queued, so writing the same bytes
				// again finds no difference and queues nothing.
				for (int i = 0; i < length; i++)
				{
					fDeviceBytes[ioGroup][offset + i] = bytes[i];
				}
			}
		}

		/// <summary>
		/// A one-byte area takes the low byte of the value, and a two-byte area takes two bytes,
		/// high byte first. Areas of any other length are left unwritten.
		/// </summary>
		public void WriteToDevice(int value, string section)
		{
			int valueLength = fSymbolTable.GetMapPosById(section).Length;

			byte[] valueBytes;

			switch(valueLength)
			{
				case 1:
					valueBytes = new byte[1];
					valueBytes[0] = (byte)value;
					WriteToDevice(valueBytes, section);
					break;

				case 2:
					valueBytes = new byte[2];

					valueBytes[0] = (byte)(((int)value & 0xFF00) >> 8);
					valueBytes[1] = (byte)((int)value & 255);

					WriteToDevice(valueBytes, section);
					break;

				default:
					break;
			}
		}
		/// <summary>
		/// Queues the write and then drains every pending read and write.
		/// </summary>
		public void WriteToDevice(byte[] bytes, string section)
		{
			WriteEnqueueOnly(bytes, section);
			FlushDeviceIo();
		}

		/// <summary>
		/// Same length check as WriteEnqueueOnly. For the two shift point sections, the range is
		/// narrowed to Start + 1 with Length - 2, so both the first and the last byte are left out.
		/// For example, 8 bytes become the 6 middle bytes.
		/// </summary>
		internal void WriteEnqueueOnlyWithUiOverrides(byte[] bytes, string section)
		{
			AMapPosition mapPos = fSymbolTable.GetMapPosById(section);
			if (bytes.Length != mapPos.Length)
			{
				throw new Exception(string.Format("Expected storage of size {0} for {1}, but found size {2}.",
															mapPos.Length,
															section.ToString(),
															bytes.Length
													)
									);
			}

			if ("m.map1.shift_point" == section ||
			    "m.map2.shift_point" == section)
			{
				// ignore the first byte and proceed, as the front-end underestimates the length of the map
				// as a result of a design choice.
				mapPos = new AMapPosition(mapPos.Start + 1, mapPos.Length - 2, mapPos.IoGroup, mapPos.ArraySizes, mapPos.Context); // re-write mappos as first byte ignored.
				byte[] overrideBytes = new byte[mapPos.Length];
				for (int i = 0; i < mapPos.Length; i++)
				{
					overrideBytes[i] = bytes[i + 1];
				}
				bytes = overrideBytes;
			}

			WriteEnqueueOnly(bytes, mapPos.Start, mapPos.IoGroup, section);
		}

		internal void WriteEnqueueOnly(byte[] bytes, string section)
		{
			AMapPosition mapPos = fSymbolTable.GetMapPosById(section);
			if (bytes.Length != mapPos.Length)
			{
				throw new Exception(string.Format("Expected storage of size {0} for {1}, but found size {2}.",
															mapPos.Length,
															section.ToString(),
															bytes.Length
													)
									);
			}

			WriteEnqueueOnly(bytes, mapPos.Start, mapPos.IoGroup, section);
		}

		/// <summary>
		/// A shorter string is padded with spaces to the exact area length and then ASCII-encoded.
		/// </summary>
		internal void WriteEnqueueOnly(string value, string section)
		{
			AMapPosition mapPos = fSymbolTable.GetMapPosById(section);
			if (value.Length > mapPos.Length)
			{
				throw new Exception(string.Format("String too long: required length {0} ({1}).", mapPos.Length, value));
			}

			value = value.PadRight(mapPos.Length, ' ');
			WriteEnqueueOnly(Encoding.ASCII.GetBytes(value.ToCharArray()), section);
		}

		public void WriteToDevice(string value, string section)
		{
			WriteEnqueueOnly(value, section);
			FlushDeviceIo();
		}

		/// <summary>
		/// Read messages are split at 255 bytes. Nothing is sent until ProcessIo runs.
		/// </summary>
		public void ReadFromDeviceEnqueueOnly(string section)
		{
			AMapPosition mapPos = fSymbolTable.GetMapPosById(section);
			AMapPosition[] msgReqs = DivideForMsg(mapPos.Start, mapPos.Length, mapPos.IoGroup, kMaxReadLen, "Reading " + section);
			foreach (AMapPosition msgReq in msgReqs)
			{
				fPendingReads.Enqueue(msgReq);
			}
		}

		/// <summary>
		/// Also sends any writes already queued, after the reads.
		/// </summary>
		public void ReadFromDevice(string section)
		{
			ReadFromDeviceEnqueueOnly(section);
			ProcessIo();
		}

		// 'Reads' from the PC's memory.
		public void ReadFromCache(string section, out byte[] bytes)
		{
			// The bytes come from the PC cache, which holds pending local changes as well as bytes
			// last read.
			AMapPosition mapPos = fSymbolTable.GetMapPosById(section);

			bytes = new byte[mapPos.Length];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = fPcBytes[mapPos.IoGroup][mapPos.Start + i];
			}
		}

		/// <summary>
		/// Joins the bytes high byte first. Signed types are treated as one byte in two's
		/// complement: 0xFE gives 254, then -2. The assert states that a signed value is one byte
		/// long.
		/// </summary>
		internal int ProcessSignBitAndEndianness(string section, byte[] bytes)
		{
			int rv = 0;
			
			for (int i = 0; i < bytes.Length; i++)
			{
				rv += (int)bytes[i] << (8 * (bytes.Length - 1 - i));
			}
			if (IsDataTypeSigned(GetDataTypeBySection(section)))
			{
				if (rv >= 128)
				{
					System.Diagnostics.Debug.Assert(1 == bytes.Length);
					rv -= 256;
				}
			}

			return rv;
		}
		
		public void ReadFromCache(string section, out int intValue)
		{
			// While a simulation is active it may supply the value instead of the cache.
			if (ASimulationParser.IsSimulationActive())
			{
				if (ASimulationParser.OverrideResult(section, out intValue))
				{
					return;
				}
			}

			byte[] bytes;
			ReadFromCache(section, out bytes);
			
			intValue = ProcessSignBitAndEndianness(section, bytes);
		}

		public void ReadFromCache(string section, out string value)
		{
			StringBuilder sb = new StringBuilder();
			byte[] bytes;
			ReadFromCache(section, out bytes);
			// Text sections are ASCII-decoded, trimmed, and stripped of control characters. Any
			// other section becomes decimal byte values joined by commas, e.g. "1,200,3".
			if (DdbDataType.Char == GetDataTypeBySection(section))
			{
				// Skip control chars.
				string asciiStr = System.Text.Encoding.ASCII.GetString(bytes).Trim();
				for (int i = 0; i < asciiStr.Length; i++)
				{
					char c = asciiStr[i];
					if (false == char.IsControl(c))
					{
						sb.Append(c);
					}
				}
			}
			else
			{
				for (int i = 0; i < bytes.Length; i++)
				{
					if (i > 0)
					{
						sb.Append(",");
					}
					sb.Append(bytes[i].ToString());
				}
			}

			value = sb.ToString();
		}

		/// <summary>
		/// Only exact section IDs match here. Any other ID, including parent areas such as
		/// "m.map1", is treated as raw bytes.
		/// </summary>
		private DdbDataType GetDataTypeBySection(string section)
		{
			switch (section)
			{
				case "m.map1.fa":
				case "m.map2.fa":
				case "s.fap":
					return DdbDataType.FuelAdd;

				case "m.map1.fa_gear_adder":
				case "m.map2.fa_gear_adder":
				case "m.map1.fa_cyl_adder":
				case "m.map2.fa_cyl_adder":
					return DdbDataType.FuelTrim;

				case "s.r_bin":
					return DdbDataType.RpmBin100s;
				case "s.d_r":
					return DdbDataType.RpmBin500s;

				case "s.d_t":
					return DdbDataType.TpsBin;
				case "s.tps":
					return DdbDataType.Tps;

				case "s.g":
					return DdbDataType.Gear;

				case "v":
					return DdbDataType.VersionNumber;

				case "s.trim_switch":
					return DdbDataType.TcAdjustIndex;

				case "m.map1.tc":
				case "m.map1.tc_gear_adder":
				case "m.map2.tc":
				case "m.map2.tc_gear_adder":
					return DdbDataType.TcTrim;

				case "m.map1.tc_holdoff":
				case "m.map2.tc_holdoff":
					return DdbDataType.CutLevel;

				case "m.map1.shift_delay":
				case "m.map2.shift_delay":
					return DdbDataType.CutTime;

				case "m.map1.shift_point":
				case "m.map2.shift_point":
					return DdbDataType.Rpm;

				case "m.map1.map_name":
				case "m.map2.map_name":
				case "p.year":
				case "p.make":
				case "p.model":
				case "p.serial_number":
					return DdbDataType.Char;

				case "s.afr_sensor":
				case "m.afr_results":
				case "p.afr_setpoint":
					return DdbDataType.Afr;
					
				case "s.map_number":
				default:
					return DdbDataType.Bytes;
			}
        }

		/// <summary>
		/// Only these four types are read as signed by ProcessSignBitAndEndianness.
		/// </summary>
		private bool IsDataTypeSigned(DdbDataType dataType)
		{
			switch (dataType)
			{
				case DdbDataType.FuelAdd:
				case DdbDataType.TcAdjustIndex:
				case DdbDataType.TcTrim:
				case DdbDataType.FuelTrim:
					return true;

				default:
					break;
			}

			return false;
		}


        /// <summary>
        /// Adds every byte of every array into a ushort, so in the default unchecked context the
        /// sum wraps at 65536. For example, 300 bytes of 0xFF sum to 76500, which is returned as
        /// 10964.
        /// </summary>
        public static int CalcChecksum(params byte[][] allValues)
        {
            ushort uintSum = 0;
            foreach (byte[] bytes in allValues)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    uintSum += bytes[i];
                }
            }

            return uintSum;
        }


		public void Disconnect()
		{
			fComPort.Dispose();
			fComPort = null;
		}

        


        /// <summary>
        /// Drops the queued items only. The device cache keeps the values WriteEnqueueOnly already
        /// stored.
        /// </summary>
        public void ResetPendingReadsAndWrites()
        {
            fPendingWrites.Clear();
            fPendingReads.Clear();
        }

        /// <summary>
        /// Queues the maps area before the params area.
        /// </summary>
        public void ReadMapAndParamsEnqueueOnly()
        {
            ReadFromDeviceEnqueueOnly(DdbSection.MapsAndAfr);
            ReadFromDeviceEnqueueOnly(DdbSection.Params);
        }

        public AComPort GetComPort()
        {
            return fComPort;
        }


		/// <summary>
		/// Loads the max known table before ResetCache so the caches are sized for it. After
		/// construction the connect counter is 1.
		/// </summary>
		public ADdb(IReconnectDialog reconnectDialog)
		{
			fComPort = new AComPort(reconnectDialog);

			fSymbolTable = new ASymbolTable();
			AComPort.DebugPrint("Loading max known symbol table version as first startup item");
			fSymbolTable.LoadVersion(ASymbolTable.kMaxKnownVersion);

			ResetCache();
		}

		private int fNumberOfDeviceConnectsDetected;
			
		private AComPort fComPort;
		private DeviceType fOfflineDeviceType = DeviceType.None;


		private Dictionary<IoGroup, byte[]> fPcBytes = new Dictionary<IoGroup, byte[]>();
		private Dictionary<IoGroup, byte[]> fDeviceBytes = new Dictionary<IoGroup, byte[]>();

		private Queue<AMapPosition> fPendingReads = new Queue<AMapPosition>();
		private Queue<AMapPosition> fPendingWrites = new Queue<AMapPosition>();
		private ASymbolTable fSymbolTable;

		private bool fTestedForConnection = false;

		/// <summary>
		/// Read length is capped at 255 because it is sent in one byte. Writes are capped at 32
		/// bytes per message.
		/// </summary>
		private const int kMaxReadLen = 255;
		private const int kMaxWriteLen = 32;
		/// <summary>
		/// Set only by a successful version read in TestFirmwareVersion.
		/// </summary>
		private string fFirmwareVerStr = "";
		public ASymbolTable SymbolTable
		{
			get
			{
				return fSymbolTable;
			}
		}

        /// <summary>
        /// Expects at least nine digits after trimming. The first two and the next two digits each
        /// become a byte. The next five digits become a number stored low byte first, which is the
        /// reverse of WriteInt16ToBytes. For example, "010212345" gives 01 02 39 30. Numbers above
        /// 65535 lose their upper bits.
        /// </summary>
        public void WriteSerialNumber(string p)
        {
            p = p.Trim();
            byte[] serialBytes = new byte[4]
                {
                    byte.Parse(p.Substring(0, 2)),
                    byte.Parse(p.Substring(2, 2)),
                    0, 0
                };
            int serialInt = int.Parse(p.Substring(4, 5));
            serialBytes[2] = (byte)((int)serialInt & 255);
            serialBytes[3] = (byte)(((int)serialInt & 0xFF00) >> 8);
            WriteToDevice(serialBytes, "p.serial_number");
        }
        /// <summary>
        /// Reverses WriteSerialNumber from the PC cache: 01 02 39 30 gives "010212345".
        /// </summary>
        public string ReadSerialNumber()
        {
            byte[] serialBytes;
            ReadFromCache("p.serial_number", out serialBytes);
            int part1 = serialBytes[0];
            int part2 = serialBytes[1];
            int part3 = (serialBytes[2] + (serialBytes[3] << 8));

            return part1.ToString("00") + part2.ToString("00") + part3.ToString("00000");
    
        }

        public string ReadVersionFromCache()
        {
            try
            {
                // With the legacy table the stored string is not used and "V1.00" is returned.
                // Otherwise the last version read is returned, which is empty until one succeeds.
                if (ASymbolTable.kLegacyVersion == fSymbolTable.Version)
                {
                    throw new Exception("Internal error, version assertion");
                }

                return fFirmwareVerStr;
            }
            catch
            {
                return "V1.00";
            }
        }
	

		
		/// <summary>
		/// When true, ProcessIo does not show the progress indicator while the device is online.
		/// </summary>
		public bool rbIgnoreMaxReadCount
		{
			get{ return rbfIgnoreMaxReadCount;}
			set{rbfIgnoreMaxReadCount = value;}
		}

		private bool rbfIgnoreMaxReadCount = false;



		/// <summary>
		/// Drains every pending read first, then every pending write.
		/// </summary>
		public void FlushDeviceIo()
		{
			ProcessIo();
		}

	}
}
