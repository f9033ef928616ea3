using System;
using System.IO;
using System.Linq;
using System.Text;
using Ixrorio.Core.ActivationKeys;
using Ixrorio.Core.Data;
using Ixrorio.Core.Excel;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Security;
using Ixrorio.Core.Services;
using Xunit;

namespace Ixrorio.Core.Tests
{
    public class CoreRulesTests
    {
        private static PickListDefinition Definition(PickListSortOrder order, bool allowOther, params PickListItem[] items)
        {
            return new PickListDefinition(typeof(string), PickListItemDisplayStyle.ShowValue, PickListItemDisplayStyle.ShowValue, false, allowOther, false, order, items);
        }

        [Fact]
        public void Pick_list_sorts_keys_by_number_or_descriptions_naturally_and_keeps_other_last()
        {
            var items = new[] { new PickListItem("10", "Anode 10"), new PickListItem("2", "anode 2"), new PickListItem("-1", "Bond"), new PickListItem("B", "Anode 1") };

            Assert.Equal(new[] { "-1", "2", "10", "B", "OTHER" }, Definition(PickListSortOrder.Value, true, items).GetPickListItems().Select(x => x.Key));
            Assert.Equal(new[] { "Anode 1", "anode 2", "Anode 10", "Bond" }, Definition(PickListSortOrder.Description, false, items).GetPickListItems().Select(x => x.Display));
            Assert.Equal(new[] { "10", "2", "-1", "B" }, Definition(PickListSortOrder.Defined, false, items).GetPickListItems().Select(x => x.Key));
        }

        [Fact]
        public void Pick_list_selection_parses_and_writes_the_delimited_form_with_other_text()
        {
            var selection = new PickListSelection("´A´´OTHER•broken lid´´C´");
            Assert.Equal(new[] { "A", "OTHER", "C" }, selection.GetKeys());
            Assert.True(selection.HasOther);
            Assert.Equal("broken lid", selection.OtherDisplay);
            Assert.Equal("´A´´OTHER•broken lid´´C´", selection.Serialize());

            Assert.Empty(new PickListSelection((string)null).GetKeys());
            Assert.Equal("´B´´OTHER•x´", new PickListSelection(new[] { new PickListItem("B", "Bee"), new PickListItem("OTHER", "x") }).Serialize());
            Assert.Equal("3 - Pool", new PickListDisplayFormatter().DisplayWhenSelected(PickListItemDisplayStyle.ShowValueAndDescription, "3", "Pool"));
        }

        [Fact]
        public void File_formats_resolve_from_names_and_build_the_dialog_filter()
        {
            Assert.Same(FileFormat.Excel, FileFormat.FromFileName(@"C:\data\Survey.XLSX"));
            Assert.Same(FileFormat.FieldComputerSurveyFile, FileFormat.FromFileName("a.svy"));
            Assert.Null(FileFormat.FromFileName(""));
            Assert.Throws<IxrorioException>(() => FileFormat.FromFileName("a.pdf"));
            Assert.Null(new FileFormatService().GetFileFormat("a.pdf"));
            Assert.Equal("Excel files(*.xlsx)|*.xlsx|CSV (Comma delimited) files(*.csv)|*.csv",
                FileFormat.GetOpenFileDialogFilter(new[] { FileFormat.Excel, FileFormat.CSV }));
        }

        [Fact]
        public void Cache_keys_follow_their_dependency_graph_both_ways()
        {
            Assert.Equal(new[] { 3, 21 }, CacheKey.MetaScheduling.GetKeysThatDependsOnMe().Select(x => x.Value));
            Assert.Equal(new[] { 1, 2, 3, 10 }, CacheKey.MetaScheduling.GetKeysIDependOn().Select(x => x.Value));
            Assert.Equal("metaScheduling", CacheKey.MetaScheduling.ToString());
        }

        [Fact]
        public void Permissions_map_to_the_restriction_of_the_same_value()
        {
            var user = new UserRole(Guid.NewGuid(), Guid.NewGuid(), "Field", new[] { Restriction.EditRowData_DenyEdit });
            Assert.False(user.HasPermission(Permission.EditRowData_AllowEdit));
            Assert.True(user.HasPermission(Permission.ThemesPublicEdit_AllowEdit));
        }

        [Fact]
        public void License_generator_takes_only_valid_licence_kinds_and_the_product_check_refuses_without_its_public_key()
        {
            // No signing key is made here: the kind rules are checked before the generator signs.
            var generator = new LicenseGenerator(null);
            Assert.Throws<Exception>(() => generator.Generate(Guid.NewGuid(), "7", "Acme", DateTime.UtcNow.AddDays(1), false, true, "ALL"));
            Assert.Throws<Exception>(() => generator.Generate(Guid.NewGuid(), "7", "Acme", DateTime.UtcNow.AddDays(1), false, false));

            ActivationKey key;
            Assert.False(ActivationKey.TryValidate("<license><id>" + Guid.NewGuid() + "</id><modules>Telluric</modules></license>", out key));
            Assert.Null(key);
            Assert.False(new ActivationKey("", null).IsValid);
        }

        [Fact]
        public void Net_mail_reports_a_bad_sender_and_an_unreachable_server_instead_of_throwing()
        {
            var mail = (ISystemNetMail)CoreJobsTests.Root.Value.Get(typeof(ISystemNetMail));

            var badSender = mail.SendMail("ops@example.com", "not an address", "Readings", "body", "127.0.0.1", false);
            Assert.Equal(SendMailStatus.Error, badSender.Status);

            // With credentials set the client does not fall back to the process identity.
            mail.SetCredentials("survey", "secret");
            var attachment = new SystemNetAttachment { Name = "r.csv", MediaType = "text/csv", Stream = new MemoryStream(Encoding.UTF8.GetBytes("a,b")) };
            var noServer = mail.SendMail("ops@example.com", "survey@example.com", "Readings", "body", "127.0.0.1", false, new[] { attachment });
            Assert.Equal(SendMailStatus.Error, noServer.Status);
            // Only an SMTP failure carries the localized SMTP caption first.
            var smtpCaption = CoreJobsTests.Root.Value.Get<Meldemex.Core.Localization.ILocalizedStrings>()["smtp_exception"];
            Assert.StartsWith(smtpCaption, noServer.ErrorMessage);
            Assert.False(badSender.ErrorMessage.StartsWith(smtpCaption));
        }

        [Fact]
        public void Csv_file_reads_quoted_fields_lazily_and_pads_short_records()
        {
            var csv = new CsvFile(new MemoryStream(Encoding.UTF8.GetBytes(" Code ,Note\n\"TP \"\"A\"\"\",\"line1\nline2\"\nTP-2\n")));
            Assert.Equal(new[] { "Code", "Note" }, csv.Columns);
            var rows = csv.LazyRead().ToArray();
            Assert.Equal("TP \"A\"", rows[0]["Code"]);
            Assert.Equal("line1\nline2", rows[0]["Note"]);
            Assert.Equal("", rows[1]["Note"]);
        }
    }
}
