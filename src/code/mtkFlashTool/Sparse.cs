using System;
using System.Runtime.InteropServices;

namespace LorviTro.code.mtkFlashTool
{
    /// <summary>The file header of an Android sparse image.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SparseImageHeader
    {
        public const uint Magic = 3978755898u;

        public uint uMagic;
        public ushort uMajorVersion;
        public ushort uMinorVersion;
        public ushort uFileHeaderSize;
        public ushort uChunkHeaderSize;
        public uint uBlockSize;
        public uint uTotalBlocks;
        public uint uTotalChunks;
        public uint uImageChecksum;
    }

    /// <summary>The header of one chunk of an Android sparse image.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SparseChunkHeader
    {
        public ushort uChunkType;
        public ushort uReserved;
        public uint uChunkSize;
        public uint uTotalSize;
    }

    public static class StructConverter
    {
        /// <summary>The struct of the given type that bytes hold.</summary>
        public static object FromBytes(byte[] bytes, Type type)
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
