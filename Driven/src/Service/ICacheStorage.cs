/*
 * Key-value cache that saves any object under a key, reads it back as a typed value, checks
 * whether a key exists, and deletes entries.
 */
namespace Driven.Service
{
	public interface ICacheStorage
	{
		void Save(string key, object value);

		T Get<T>(string key);

		bool Exists(string key);

		void Delete(string key);
	}
}
