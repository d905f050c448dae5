// Does the host program's part: opens the settings dialog on a session, then prints what it holds.
using System;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var session = new AppSession("olx-ro", "OLX RO", new AppSettings());
        using (var form = new FrmOlxRoSetting(session)) form.ShowDialog();
        var cfg = session.Cfg;
        Console.WriteLine($"PhoneFormat: {cfg.PhoneFormat}\nFilterPhoneInitial: {cfg.FilterPhoneInitial}\nIsSaveOnlyHasPhone: {cfg.IsSaveOnlyHasPhone}");
    }
}
