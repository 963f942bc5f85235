using Microsoft.EntityFrameworkCore;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;

namespace TallaRen.Vesta.Vesta.DB.Context;

/// <summary>
/// A configuration file (SQLite): opening it creates it when absent, brings its schema up to date
/// through the migrations and makes sure it holds the one GeneralSetting row that RepositoryManager
/// reads. The returned context is the one IVestaDb that all repositories share.
/// </summary>
public static class VestaDbFile
{
    public static VestaDb Open(string path)
    {
        var db = new VestaDb($"Data Source={path}");
        db.Database.Migrate();
        db.EnsureGeneralSetting();
        return db;
    }

    /// <summary>
    /// Adds the GeneralSetting row when the file has none. Its text settings get the seven parts
    /// "0;1;2;3;4;5;6" that the migrations give rows that existed before those settings.
    /// </summary>
    public static void EnsureGeneralSetting(this IVestaDb db)
    {
        if (db.GeneralSettings.Any())
            return;

        ETextForLoading[] Parts() => Enumerable.Range(0, 7).Select(item => (ETextForLoading)item).ToArray();
        db.GeneralSettings.Add(new GeneralSetting
        {
            ElementGuid = Guid.NewGuid(),
            TextSettingDetector = Parts(),
            TextSettingEntry = Parts(),
            TextSettingExit = Parts(),
            TextSettingPanel = Parts(),
            TextSettingPowerSupply = Parts(),
            TextSettingIC = Parts(),
            TextSettingPoo = Parts(),
            TextSettingSiren = Parts(),
            TextSettingStartModule = Parts()
        });
        db.SaveChanges();
    }
}
