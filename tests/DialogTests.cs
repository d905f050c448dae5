/*
 * Drives the settings dialog through its private controls and checks what it shows and what it
 * writes into the session's settings. Each test builds its own session, opens the dialog, changes
 * one control and asserts on both the controls and the settings object. The tests share static
 * state: the Console error writer, App.TranslateForms and the one CT instance. For that reason
 * parallel runs are turned off for the assembly. Helpers for StringHelper and AppSession.SetData
 * are checked at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Obsalin;
using Obsalin_v25.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DialogTests
{
    /// <summary>
    /// Expected texts come from this shared instance, so they follow whatever it holds.
    /// </summary>
    static readonly CT Trans = Sunny.UI.BaseConfig<CT>.Current;

    /// <summary>
    /// Reads a private instance field by name through reflection; a wrong name makes GetField
    /// return null and the call throw.
    /// </summary>
    static T Field<T>(FrmOlxRoSetting form, string name) =>
        (T)typeof(FrmOlxRoSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static string Text(FrmOlxRoSetting form, string name) => Field<Control>(form, name).Text;

    /// <summary>
    /// Showing the form, not just constructing it, raises Load so the controls are filled before
    /// the asserts.
    /// </summary>
    static FrmOlxRoSetting Open(AppSession session)
    {
        var form = new FrmOlxRoSetting(session);
        form.Show();
        return form;
    }

    [Fact]
    public void OpeningShowsTheSessionSettings()
    {
        // Encrypts with the pair from the container "PlgObsalinOlxRo"; the dialog is expected to
        // show the plain text, so its decryption must use that same pair.
        string stored;
        using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "PlgObsalinOlxRo" }))
            stored = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), false));
        var cfg = new AppSettings
        {
            Username = "ana", Password = stored, FilterPhoneInitial = "07-2", IsSaveOnlyHasPhone = true,
            IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 6,
            IntervalDetailMin = 7, IntervalDetailMax = 8, FilterUrls = "a.ro"
        };
        using (var form = Open(new AppSession("c", "n", cfg)))
        {
            Assert.Equal("ana", Text(form, "Username"));
            Assert.Equal("s3cret", Text(form, "Password"));
            Assert.Equal("10", Text(form, "PhoneFormat"));
            // The dash in "07-2" is expected to be removed both in the box and in the stored
            // settings.
            Assert.Equal("072", Text(form, "FilterPhoneInitial"));
            Assert.Equal("072", cfg.FilterPhoneInitial);
            Assert.True(Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            var intervals = new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
            Assert.Equal(new[] { "2", "3", "4", "6", "7", "8" }, Array.ConvertAll(intervals, name => Text(form, name)));
            Assert.Equal("a.ro", Text(form, "FilterUrls"));
            // The expected info line holds one part for the prefix, then a space and the
            // translated prefix text.
            Assert.Equal("072痎痎 " + Trans.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void ChoosingThePhoneFormatWritesItAndRecomputesTheInfoLine()
    {
        var cfg = new AppSettings { PhoneFormat = "none", FilterPhoneInitial = "07" };
        using (var form = Open(new AppSession("c", "n", cfg)))
        {
            // With the format "none", the info line holds only the trailing text and no prefix
            // part.
            Assert.Equal(" " + Trans.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
            // Index 0 is "10", the only item the designer adds.
            Field<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
            Assert.Equal("10", cfg.PhoneFormat);
            Assert.Equal("07痎痎 " + Trans.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void EnteringPrefixesStripsDashesListsEachAndReportsFaults()
    {
        var session = new AppSession("c", "n", new AppSettings());
        using (var form = Open(session))
        {
            var box = Field<TextBox>(form, "FilterPhoneInitial");
            box.Text = "07-2、08";
            // Dashes are removed but the separator between prefixes stays, and each prefix gets
            // its own part in the info line.
            Assert.Equal("072、08", session.Cfg.FilterPhoneInitial);
            Assert.Equal("072痎痎怯怣08痎痎 " + Trans.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
            // Empty input stores an empty string and leaves only the trailing text.
            box.Text = "";
            Assert.Equal("", session.Cfg.FilterPhoneInitial);
            Assert.Equal(" " + Trans.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));

            var error = new StringWriter();
            Console.SetError(error);
            // With Cfg null, the change is expected to be logged through App.Debug under the
            // source SetFilterPhoneInitial instead of thrown, and the info line to stay as it was.
            session.Cfg = null;
            box.Text = "09";
            Assert.Contains("SetFilterPhoneInitial", error.ToString());
            Assert.Equal(" " + Trans.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void TheBoxFollowsIntoTheSettings()
    {
        var cfg = new AppSettings();
        using (var form = Open(new AppSession("c", "n", cfg)))
        {
            var box = Field<CheckBox>(form, "IsSaveOnlyHasPhone");
            box.Checked = true;
            Assert.True(cfg.IsSaveOnlyHasPhone);
            box.Checked = false;
            Assert.False(cfg.IsSaveOnlyHasPhone);
        }
    }

    [Fact]
    public void ResetShowsTheDefaultsAndCarriesTheWrittenFields()
    {
        var cfg = new AppSettings { Username = "ana", FilterPhoneInitial = "07", IsSaveOnlyHasPhone = true, IntervalListMax = 9, FilterUrls = "a.ro" };
        using (var form = Open(new AppSession("c", "n", cfg)))
        {
            // PerformClick runs the Click handler; the expected defaults are empty texts and a
            // list maximum of 5.
            Field<Button>(form, "BtnReset").PerformClick();
            Assert.Equal("", Text(form, "Username"));
            Assert.Equal("", Text(form, "Password"));
            Assert.Equal("5", Text(form, "IntervalListMax"));
            Assert.Equal("", Text(form, "FilterUrls"));
            // These fields are checked on the settings object itself, the rest only on the
            // controls.
            Assert.Equal("", cfg.FilterPhoneInitial);
            Assert.False(cfg.IsSaveOnlyHasPhone);
            Assert.Equal("10", cfg.PhoneFormat);
        }
    }

    [Fact]
    public void TheDialogShowsTheTranslatedTextsAndRegistersItself()
    {
        // The form is never shown here, so its texts and its registration must already be in place
        // after the constructor.
        using (var form = new FrmOlxRoSetting(new AppSession("c", "n", new AppSettings())))
        {
            Assert.Equal(Trans.Options, form.Text);
            Assert.Equal(Trans.Filters, Text(form, "TabFilters"));
            Assert.Equal(Trans.Password, Text(form, "LblPassword"));
            Assert.Equal(Trans.GetList, Text(form, "LblIntervalList"));
            Assert.Equal(Trans.NextPage, Text(form, "LblIntervalNextPage"));
            Assert.Equal(Trans.ResetDefault, Text(form, "BtnReset"));
            // The list is static and keeps forms from earlier tests as well.
            Assert.Contains(form, App.TranslateForms);
        }
    }

    [Fact]
    public void SetDataKeepsTheCallersListsAndRestampsInUtc()
    {
        var session = new AppSession("c", "n", new AppSettings());
        var results = new List<Lead>();
        var logs = new List<Log>();
        // The time is taken before the call, so LastUpdate must come from the call or later;
        // Assert.Same checks that the lists are kept by reference.
        var before = DateTime.UtcNow;
        session.SetData(results, logs);
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        Assert.True(session.LastUpdate >= before);
    }

    [Fact]
    public void GetBetweenFindsTheTextBetweenMarkers()
    {
        Assert.Equal("12", StringHelper.GetBetween("a+8412Ҷb", "+84", "Ҷ"));
        Assert.Equal("", StringHelper.GetBetween("a+8412", "+84", "Ҷ"));
        // Here the end marker is present but the start marker is not, so the result is empty.
        Assert.Equal("", StringHelper.GetBetween("12Ҷb", "+84", "Ҷ"));
    }
}
