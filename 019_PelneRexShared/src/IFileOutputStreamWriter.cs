/*
 * A disposable text writer for one output file, exposing its name, directory and full path, with
 * sync and async write and flush.
 */
namespace PelneRex.Shared;

public interface IFileOutputStreamWriter : IDisposable
{
	string FileName { get; }
	string DirectoryPath { get; }
	string FullFilePath { get; }

	void Open();
	void Write(string text);
	void WriteLine(string text);
	Task WriteLineAsync(string text);
	void Flush();
	Task FlushAsync();
}
