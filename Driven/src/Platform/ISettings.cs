/*
 * Named settings store that offers typed reads, saves of any object, and checks for whether a
 * setting exists.
 */
namespace Driven.Platform {
    public interface ISettings {
        T GetSetting<T>(string name);
        void SaveSetting(string name, object value);
		bool CheckIfSettingExists(string name);

    }
}
