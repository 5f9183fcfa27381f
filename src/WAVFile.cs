/*
 * Writes a 44-byte RIFF WAVE header in WaveIn.Format's layout, then appends raw recorded bytes,
 * and on Close fills in the two length fields. Call AddData any number of times, then Close once;
 * until then both sizes in the file read zero.
 */
using System.IO;
using System.Text;

namespace PelbeBex
{
    /// <summary>
    /// WaveInで録音したデータ(WaveIn.Formatの形式)をRIFF WAVEファイルに書き出すクラスです。
    /// </summary>
    class WAVFile
    {
        BinaryWriter mWriter;
        int mDataSize = 0;

        public WAVFile(string name)
        {
            WAVEFORMATEX fmt = WaveIn.Format;
            mWriter = new BinaryWriter(File.Create(name));
            // The two sizes are written again in Close, once the data length is known.
            mWriter.Write(Encoding.ASCII.GetBytes("RIFF"));
            mWriter.Write(0);
            mWriter.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            // The six fields below take 2+2+4+4+2+2 = 16 bytes. cbSize is never written.
            mWriter.Write(16);
            mWriter.Write(fmt.wFormatTag);
            mWriter.Write(fmt.nChannels);
            mWriter.Write(fmt.nSamplesPerSec);
            mWriter.Write(fmt.nAvgBytesPerSec);
            mWriter.Write(fmt.nBlockAlign);
            mWriter.Write(fmt.wBitsPerSample);
            mWriter.Write(Encoding.ASCII.GetBytes("data"));
            mWriter.Write(0);
        }

        /// <summary>
        /// dataのoffsetから最後までを追加します。
        /// </summary>
        public void AddData(byte[] data, int offset)
        {
            mWriter.Write(data, offset, data.Length - offset);
            mDataSize += data.Length - offset;
        }

        public void Close()
        {
            mWriter.Seek(4, SeekOrigin.Begin);
            // The RIFF size counts everything after its own 8 bytes: 4 for WAVE, 24 for the fmt
            // chunk and 8 for the data chunk header, hence 36. For example, 4096 data bytes give
            // 4132.
            mWriter.Write(36 + mDataSize);
            // Offset 40 is the data chunk's size field, right after the data tag at offset 36.
            mWriter.Seek(40, SeekOrigin.Begin);
            mWriter.Write(mDataSize);
            mWriter.Close();
        }
    }
}
