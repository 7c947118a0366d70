/*
 * Named byte-array file storage, plus a streamed write. WriteToStream takes no path, so the target
 * chosen in StartWrite must stay open between calls until FinishWrite.
 */
namespace Driven.Platform {
    public interface IStorage {
        bool DoesFileExist(string name);

        byte[] Get(string name);

        void Save(string name, byte[] data);

        void Remove(string name);

        void StartWrite(string filePath, int bufferSize);

        void WriteToStream(byte[] bytes, int offset, int count);

        void FinishWrite();
    }
}
