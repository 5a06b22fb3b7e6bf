/*
 * Wraps the Guardant API. The constructor starts the API in local search mode, opens a shared
 * multithreaded handle and sets access codes through SetAccessCodes. GetKeyList enumerates dongles
 * on that shared handle. WriteKeys LZMA-compresses data, opens its own handle, finds and logs into
 * the dongle with the given ID, writes a header plus the payload, reads it back to compare, then
 * logs out. EnsureNoError turns Guardant errors into exceptions and first closes the handle it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using SevenZip;
using Guardant;

namespace ManagerUI.Common
{
    /// <summary>
    /// Implements all commands to Guardant 
    /// </summary>
    public class GurdantClient
    {
      /// <summary>
      /// Shared handle used by the constructor and GetKeyList; WriteKeys opens its own instead.
      /// </summary>
      Handle handle_;
      GrdFMR searchMode_ = GrdFMR.Local;
        /// <summary>
        /// Init Api and  setup 
        /// </summary>
        public GurdantClient() 
        {
          // EnsureNoError accepts AlreadyInitialized, so startup reporting that code does not make
          // this constructor throw.
          var err = GrdApi.GrdStartup(searchMode_);
          EnsureNoError(handle_, err);
          handle_ = GrdApi.GrdCreateHandle(GrdCHM.MultiThread);
          EnsureNoError(handle_, GrdE.OK);
          err = SetAccessCodes(handle_);
          EnsureNoError(handle_, GrdE.OK);
        }

        /// <summary>
        /// Setup crypt to use for requests to the manager's component
        /// </summary>
        /// <param name="h">Guardant ovject</param>
        /// <returns></returns>
        internal GrdE SetAccessCodes(Handle h)
        {
          var resBuff = new byte[0x4000];
          var AESKey = new byte[32]; // AES key placeholder
          var AESIni = new byte[16]; // AES initial vector placeholder
          var AESNum = new byte[16]; // AES data placeholder
          GrdAM mode = GrdAM.OFB | GrdAM.Decrypt | GrdSC.All;
          var err = GrdApi.GrdCrypt(h, (GrdAlgNum)GrdSA.AES256, AESNum, mode, AESIni, AESKey, resBuff);
          if (err != GrdE.OK)
            return err;
          // Packs four bytes of AESNum, as read after the crypt call, into one 32-bit code with
          // byte 2 highest: bytes 0x12, 0x34, 0x56 and 0x78 at indexes 2, 8, 10 and 14 give
          // 0x12345678.
          var PropNum1 = (AESNum[2] << 24) | (AESNum[8] << 16) | (AESNum[10] << 8) | (AESNum[14]);
          var PropNum2 = (AESNum[0] << 24) | (AESNum[4] << 16) | (AESNum[6] << 8) | (AESNum[12]);
          // The casts to UInt32 keep the bit pattern when the top byte is 0x80 or more; the last
          // two codes are passed as zero.
          err = GrdApi.GrdSetAccessCodes(h, (UInt32)PropNum1, (UInt32)PropNum2, 0, 0);
          return err;
        }

      /// <summary>
      /// Returns list of unique numbers of connected dongles
      /// </summary>
      /// <returns></returns>
      public IList<UInt32> GetKeyList()
      {
        var k = new List<UInt32>();
        var forSearch = GrdF.First;
        // Starts with First, then asks for Next; any non-OK result ends the loop, so no dongles
        // gives an empty list.
        while (true)
        {
          UInt32 curKey;
          FindInfo curInfo;
          var err = GrdApi.GrdFind(handle_, forSearch, out curKey, out curInfo);
          if (err != GrdE.OK)
            break;
          k.Add(curKey);
          forSearch = GrdF.Next;
        }
        return k;
      }


      /// <summary>
      /// Writes data to Guardant key. Trys to compress before saving
      /// </summary>
      /// <param name="key">Key to write to</param>
      /// <param name="content">uncompressed data to write</param>
      public void WriteKeys(UInt32 key, byte[] content) 
      {
        // The size check and the read-back comparison both apply to these compressed bytes, not to
        // the caller's data.
        content = Compress(content); // Pack to LZMA

        // 0x400 * 0x1000 is 4,194,304 bytes; at or above that, with the two length bytes counted,
        // the method returns without writing or throwing.
        if (content.Length + 2 >= 0x400 * 0x1000)// max size of dongle
          return;		//silently exit
        var handle = GrdApi.GrdCreateHandle(GrdCHM.MultiThread);
        EnsureNoError(handle, GrdE.OK);
        var err = SetAccessCodes(handle);
        EnsureNoError(handle, err);

        var mode = GrdFMR.Local;
        var flags = GrdFM.ID | GrdFM.Type;
        var fmm = GrdFMM.GS3SU;
        var fmi = GrdFMI.USB;
        // Limits the search to local dongles filtered by ID and type, using this key number as the
        // ID.
        err = GrdApi.GrdSetFindMode(handle, mode, flags, 0, key, 0, 0, 0, GrdDT.ALL, fmm, fmi);
        EnsureNoError(handle, err);
        uint cur;
        FindInfo info;
        err = GrdApi.GrdFind(handle, GrdF.First, out cur, out info); 
        EnsureNoError(handle, err);
        if (info.dwID != key)
          throw new Exception("Ошибка поиска ключа");
        err = GrdApi.GrdLogin(handle, -1, GrdLM.PerHandle);
        EnsureNoError(handle, err);
        err = GrdApi.GrdLock(handle, 0, 0, GrdLockMode.Activate);
        EnsureNoError(handle, err);

        // The stored length covers the three type bytes plus the payload: 100 compressed bytes
        // give 103, written as two bytes in the machine's byte order.
        byte[] lenArr = BitConverter.GetBytes((UInt16)(content.Length + 3));

        // Layout: two length bytes at offset 0, the three-byte LF4 tag at offset 2, and the
        // payload at offset 5; the key number is cast to serve as the password.
        err = GrdApi.GrdPI_Update(handle, GrdAlgNum.Default, 0, lenArr, (GrdPswd)key, GrdUM.MOV);
        EnsureNoError(handle, err);
        uint offset = (uint)lenArr.Length;
        byte[] type = Encoding.ASCII.GetBytes("LF4");
        err = GrdApi.GrdPI_Update(handle, GrdAlgNum.Default, offset, type, (GrdPswd)key, GrdUM.MOV);
        EnsureNoError(handle, err);
        offset += (uint)type.Length;
        err = GrdApi.GrdPI_Update(handle, GrdAlgNum.Default, offset, content, (GrdPswd)key, GrdUM.MOV);

        EnsureNoError(handle, err);
        offset = 0;
        byte[] lenBuf = new byte[2];
        err = GrdApi.GrdPI_Read(handle, GrdAlgNum.Default, offset, lenBuf, (GrdPswd)info.dwID);
        EnsureNoError(handle, err);
        offset += (uint)lenBuf.Length;
        byte[] rcvType = new byte[3];
        err = GrdApi.GrdPI_Read(handle, GrdAlgNum.Default, offset, rcvType, (GrdPswd)info.dwID);
        EnsureNoError(handle, err);
        offset += (uint)rcvType.Length;
        // Reads back the stored length minus the three tag bytes, e.g. 103 - 3 = 100 bytes.
        byte[] rcvArr = new byte[BitConverter.ToUInt16(lenBuf, 0) - rcvType.Length];
        err = GrdApi.GrdPI_Read(handle, GrdAlgNum.Default, offset, rcvArr, (GrdPswd)info.dwID);
        EnsureNoError(handle, err);
 
        // Any difference between the bytes read back and the bytes written throws.
        if (!rcvArr.SequenceEqual(content))
          throw new Exception("Данные повреждены");

        err = GrdApi.GrdLogout(handle);
        EnsureNoError(handle, err);
      }

      /// <summary>
      /// Throws an exception describing the Guardant error code, if any
      /// </summary>
      private void EnsureNoError(Handle handle, GrdE errCode)
      {
        if (errCode == GrdE.AlreadyInitialized)
          return;
        if (errCode != GrdE.OK)
        {
          // Closes the handle before throwing, but only if it has a non-zero address.
          if(handle.Address != IntPtr.Zero)
            GrdApi.GrdCloseHandle(handle);

          string errMsg;
          // Asks the API for a Russian message and falls back to the enum name if that call fails.
          if (GrdApi.GrdFormatMessage(errCode, GrdLNG.Russian, out errMsg) != GrdE.OK)
            errMsg = "Ошибка:" + errCode.ToString();
          throw new Exception(errMsg);
        }         
      }
      private byte[] Compress(byte[] content)
      {
        // Dictionary of 1 << 23 = 8,388,608 bytes; because there is no end marker, the size
        // written below is what marks the end of the data.
        Int32 dictionary = 1 << 23;
        Boolean eos = false;

        CoderPropID[] propIDs =  {
                            CoderPropID.DictionarySize,
                            CoderPropID.PosStateBits,
                            CoderPropID.LitContextBits,
                            CoderPropID.LitPosBits,
                            CoderPropID.Algorithm,
                            CoderPropID.NumFastBytes,
                            CoderPropID.MatchFinder,
                            CoderPropID.EndMarker
                            };
        object[] properties = { 
                            dictionary,
                            2,
                            3,
                            0,
                            2,
                            128,
                            "bt4",
                            eos
                              };
        SevenZip.Compression.LZMA.Encoder enc = new SevenZip.Compression.LZMA.Encoder();
        enc.SetCoderProperties(propIDs, properties);
        byte[] res = null;
        using (var inStream = new MemoryStream(content))
        {
          using (var outStream = new MemoryStream())
          {
            // The output is the coder properties, then the input length as eight little-endian
            // bytes, then the compressed data; a 1000-byte input writes E8 03 00 00 00 00 00 00.
            enc.WriteCoderProperties(outStream);
            long fileSize = inStream.Length;
            for (int i = 0; i < 8; i++)
              outStream.WriteByte((Byte)(fileSize >> (8 * i)));
            enc.Code(inStream, outStream, -1, -1, null);
            res = outStream.ToArray();
          }
        }
        return res;
      }
    }
}
