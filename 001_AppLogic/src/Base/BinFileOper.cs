/*
 * Stores a list of protobuf records in a binary file as length-prefixed entries and reads them
 * back as a list of the requested type. Each entry is a two-byte size, low byte first, followed by
 * that many serialized bytes. Both directions share one static MemoryStream and serializer as
 * scratch space, rewinding the stream for each record instead of allocating. Failures are logged,
 * not thrown: saving returns false, and loading returns the records read before the error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace Base
{
    // binary file oper
    public class BinFileOper
    {
        /// <summary>
        /// Scratch buffer for one serialized record; it is replaced with a larger array when a
        /// record needs more room, and never shrunk.
        /// </summary>
        static byte[] m_ArrBufBytes = new byte[1024];
        static byte[] m_LenbyteData = new byte[2];

        private static readonly AOTDataConfig m_AotDataConfig = new AOTDataConfig();
        private static readonly MemoryStream m_MemoryStream = new MemoryStream();

        /// <summary>
        /// Returns false when infosList is null or writing throws; an empty list still creates an
        /// empty file and returns true.
        /// </summary>
        public static bool SaveToFile<T>(List<T> infosList, string strFileName) where T: IExtensible
        {
            bool bRet = false;
            if (infosList != null)
            {
                BinaryWriter writer = null;
                Int16 sDataSize = 0;
                {
                    try
                    {
                        // Create truncates any existing file, so no old bytes remain after the
                        // new records.
                        writer = new BinaryWriter(File.Create(strFileName));
                        if (writer != null)
                        {
                            foreach (T data in infosList)
                            {
                                m_MemoryStream.Seek(0, SeekOrigin.Begin);
                                m_AotDataConfig.Serialize(m_MemoryStream, data);
                                // Serialization starts at position 0, so Position afterwards is
                                // this record's byte count even if longer content from an earlier
                                // record is still in the stream.
                                sDataSize = (Int16)m_MemoryStream.Position;
                                if (sDataSize > m_ArrBufBytes.Length)
                                {
                                    m_ArrBufBytes = new byte[sDataSize];
                                }
                                m_MemoryStream.Seek(0, SeekOrigin.Begin);
                                m_MemoryStream.Read(m_ArrBufBytes, 0, sDataSize);
                                
                                // The size is written low byte first, so a 300-byte record
                                // (0x012C) is prefixed by 0x2C, 0x01.
                                m_LenbyteData[0] = (byte)(sDataSize);
                                m_LenbyteData[1] = (byte)(sDataSize >> 8);
                                
                                writer.Write(m_LenbyteData, 0, m_LenbyteData.Length);
                                writer.Write(m_ArrBufBytes, 0, sDataSize);
                            }
                        }
                        bRet = true;
                    }
                    catch (Exception ex)
                    {
                        LogModule.Warn("SaveFileFail,Path:{0}  Reason:{1}", strFileName, ex.ToString());
                    }
                    finally
                    {
                        if (writer != null)
                        {
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// A missing file gives an empty list, never null.
        /// </summary>
        public static List<T> LoadFromFile<T>(string strFileName) where T : class
        {
            List<T> retInfoList = new List<T>();

            if (FileUtils.IsFileExist(strFileName))
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(File.OpenRead(strFileName));
                    if (reader != null)
                    {
                        Int16 sSize = 0;
                        byte[] arrSize = reader.ReadBytes(m_LenbyteData.Length);
                        // Stops at end of file, where fewer than two prefix bytes remain, or at a
                        // size of zero or less.
                        while (arrSize != null && arrSize.Length == m_LenbyteData.Length)
                        {
                            sSize = BitConverter.ToInt16(arrSize, 0);
                            if (sSize <= 0)
                            {
                                break;
                            }

                            // ReadBytes returns fewer than sSize bytes if the file ends early, so
                            // arrTemp.Length is used from here on.
                            byte[] arrTemp = reader.ReadBytes(sSize);

                            m_MemoryStream.Position = 0;
                            m_MemoryStream.Write(arrTemp, 0, arrTemp.Length);
                            m_MemoryStream.Position = 0;

                            // The length argument keeps deserialization within this record's
                            // bytes, so stale data left after them in the reused stream is not
                            // read.
                            T tempData = m_AotDataConfig.Deserialize(m_MemoryStream, null, typeof(T), arrTemp.Length) as T;
                            retInfoList.Add(tempData);

                            arrSize = reader.ReadBytes(m_LenbyteData.Length);
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    LogModule.Warn("BinFileOper.LoadFromFile,Path:{0}  Reason:{1}", strFileName, ex.ToString());
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }

            return retInfoList;
        }

    }
}
