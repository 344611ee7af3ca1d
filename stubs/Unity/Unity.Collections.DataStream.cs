// Stand-in for the bit streams of Unity.Collections: DataStreamWriter / DataStreamReader really
// pack bits, and StreamCompressionModel is an own, simple variable-length code, so what one writes
// the other reads back.
using System;
using System.Collections.Generic;

namespace Unity.Collections
{
    // Unsigned values go out in groups of 6 bits, each followed by a bit that says whether
    // another group follows: small values cost 7 bits, a full uint 42.
    public struct StreamCompressionModel
    {
        internal const int GroupBits = 6;

        public static StreamCompressionModel Default => default;
    }

    internal sealed class BitStream
    {
        public readonly List<byte> Bytes = new List<byte>();
        public int BitLength;
    }

    public struct DataStreamWriter
    {
        private BitStream stream;

        /// <summary>
        /// In this stub, length and allocator are ignored and the stream grows without limit;
        /// Unity's writer has the fixed capacity given by length and flags failed writes when that
        /// capacity runs out.
        /// </summary>
        public DataStreamWriter(int length, Allocator allocator)
        {
            stream = new BitStream();
        }

        public int LengthInBits => stream.BitLength;

        public NativeArray<byte> AsNativeArray() => new NativeArray<byte>(stream.Bytes.ToArray(), Allocator.Temp);

        public void WriteRawBits(uint value, int numbits)
        {
            for (int i = 0; i < numbits; i++)
            {
                if ((stream.BitLength & 7) == 0)
                    stream.Bytes.Add(0);
                if (((value >> i) & 1) != 0)
                    stream.Bytes[stream.BitLength >> 3] |= (byte)(1 << (stream.BitLength & 7));
                stream.BitLength++;
            }
        }

        public void WritePackedUInt(uint value, in StreamCompressionModel model)
        {
            do
            {
                WriteRawBits(value & ((1u << StreamCompressionModel.GroupBits) - 1), StreamCompressionModel.GroupBits);
                value >>= StreamCompressionModel.GroupBits;
                WriteRawBits(value != 0 ? 1u : 0u, 1);
            } while (value != 0);
        }

        // Signed values are zig-zag mapped, so small differences of either sign stay small.
        public void WritePackedInt(int value, in StreamCompressionModel model) =>
            WritePackedUInt((uint)((value << 1) ^ (value >> 31)), model);

        public void WritePackedIntDelta(int value, int baseline, in StreamCompressionModel model) =>
            WritePackedInt(unchecked(value - baseline), model);

        public void WritePackedUIntDelta(uint value, uint baseline, in StreamCompressionModel model) =>
            WritePackedInt(unchecked((int)(value - baseline)), model);

        // One bit when the float equals its baseline, else that bit and the 32 raw bits.
        public void WritePackedFloatDelta(float value, float baseline, in StreamCompressionModel model)
        {
            uint bits = BitConverter.SingleToUInt32Bits(value);
            if (bits == BitConverter.SingleToUInt32Bits(baseline))
            {
                WriteRawBits(0, 1);
                return;
            }
            WriteRawBits(1, 1);
            WriteRawBits(bits, 32);
        }

        // The length and then every byte, each as a delta to the baseline's byte at that place.
        public unsafe void WritePackedFixedString64Delta(FixedString64Bytes value, FixedString64Bytes baseline, in StreamCompressionModel model)
        {
            byte* v = (byte*)&value, b = (byte*)&baseline;
            int length = *(ushort*)v;
            WritePackedIntDelta(length, *(ushort*)b, model);
            for (int i = 0; i < length; i++)
                WritePackedIntDelta(v[2 + i], b[2 + i], model);
        }
    }

    public struct DataStreamReader
    {
        private byte[] bytes;
        private int bitsRead;

        public DataStreamReader(NativeArray<byte> data)
        {
            bytes = data.ToArray();
            bitsRead = 0;
        }

        /// <summary>
        /// In this stub, reading past the written bytes throws IndexOutOfRangeException; Unity's
        /// reader instead flags a failed read and returns 0.
        /// </summary>
        public uint ReadRawBits(int numbits)
        {
            uint value = 0;
            for (int i = 0; i < numbits; i++)
            {
                if ((bytes[bitsRead >> 3] & (1 << (bitsRead & 7))) != 0)
                    value |= 1u << i;
                bitsRead++;
            }
            return value;
        }

        public uint ReadPackedUInt(in StreamCompressionModel model)
        {
            uint value = 0;
            int shift = 0;
            do
            {
                value |= ReadRawBits(StreamCompressionModel.GroupBits) << shift;
                shift += StreamCompressionModel.GroupBits;
            } while (ReadRawBits(1) != 0);
            return value;
        }

        public int ReadPackedInt(in StreamCompressionModel model)
        {
            uint folded = ReadPackedUInt(model);
            return (int)(folded >> 1) ^ -(int)(folded & 1);
        }

        public int ReadPackedIntDelta(int baseline, in StreamCompressionModel model) =>
            unchecked(baseline + ReadPackedInt(model));

        public uint ReadPackedUIntDelta(uint baseline, in StreamCompressionModel model) =>
            unchecked(baseline + (uint)ReadPackedInt(model));

        public float ReadPackedFloatDelta(float baseline, in StreamCompressionModel model) =>
            ReadRawBits(1) == 0 ? baseline : BitConverter.UInt32BitsToSingle(ReadRawBits(32));

        public unsafe FixedString64Bytes ReadPackedFixedString64Delta(FixedString64Bytes baseline, in StreamCompressionModel model)
        {
            FixedString64Bytes value = default;
            byte* v = (byte*)&value, b = (byte*)&baseline;
            int length = ReadPackedIntDelta(*(ushort*)b, model);
            *(ushort*)v = (ushort)length;
            for (int i = 0; i < length; i++)
                v[2 + i] = (byte)ReadPackedIntDelta(b[2 + i], model);
            return value;
        }
    }
}
