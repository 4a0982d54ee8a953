/*
 * Maps string keys to streams through GetStream and SetStream; LoadStreams and SaveStreams are
 * paired with the StreamsLoaded and StreamsSaving events.
 */
namespace Belrilor.IO
{
    using System;
    using System.IO;

    public interface IPersistentData
    {
        event EventHandler StreamsLoaded;
        event EventHandler StreamsSaving;

        Stream GetStream(string key);
        void LoadStreams();
        void SaveStreams();
        void SetStream(string key, Stream stream);
    }
}
