// Stand-in for blob assets: the data lives in managed memory; the API shape is the callers'.
using System;
using System.Collections.Generic;
using Unity.Collections;

namespace Unity.Entities
{
    public struct BlobArray<T> where T : struct
    {
        internal T[] Items;

        public int Length => Items?.Length ?? 0;
        public ref T this[int index] => ref Items[index];
        public T[] ToArray() => (T[])Items.Clone();
    }

    public struct BlobBuilderArray<T> where T : struct
    {
        private readonly T[] items;
        internal BlobBuilderArray(T[] items) { this.items = items; }

        public ref T this[int index] => ref items[index];
    }

    public struct BlobAssetReference<T> where T : struct
    {
        internal T[] Root;

        public ref T Value => ref Root[0];
    }

    public struct BlobBuilder : IDisposable
    {
        private sealed class Data
        {
            public object Root;
        }

        private readonly Data data;

        /// <summary>
        /// The allocator and chunk size are ignored, and the data lives in managed arrays.
        /// </summary>
        public BlobBuilder(Allocator allocator, int chunkSize = 65536) { data = new Data(); }

        public ref T ConstructRoot<T>() where T : struct
        {
            var root = new T[1];
            data.Root = root;
            return ref root[0];
        }

        public BlobBuilderArray<T> Allocate<T>(ref BlobArray<T> array, int length) where T : struct
        {
            array.Items = new T[length];
            return new BlobBuilderArray<T>(array.Items);
        }

        public BlobAssetReference<T> CreateBlobAssetReference<T>(Allocator allocator) where T : struct =>
            new BlobAssetReference<T> { Root = (T[])data.Root };

        public void Dispose() { }
    }

    // Keeps the blobs made during conversion; a blob is added once.
    public class BlobAssetStore
    {
        private readonly HashSet<object> blobs = new HashSet<object>();

        public BlobAssetStore(int capacity = 128) { }

        public int Count => blobs.Count;

        /// <summary>
        /// Only the very same array counts as a duplicate here, while Unity matches blobs by a hash
        /// of their contents.
        /// </summary>
        public bool TryAdd<T>(ref BlobAssetReference<T> blobAssetReference) where T : struct => blobs.Add(blobAssetReference.Root);
    }
}
