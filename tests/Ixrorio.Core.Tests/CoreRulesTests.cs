using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ixrorio.Core.ActivationKeys;
using Ixrorio.Core.Data;
using Ixrorio.Core.Excel;
using Ixrorio.Core.Images;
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
            Assert.Same(FileFormat.CiSurveyFileFormat, FileFormat.FromFileName("a.svy"));
            Assert.Null(FileFormat.FromFileName(""));
            Assert.Throws<IxrorioException>(() => FileFormat.FromFileName("a.pdf"));
            Assert.Null(new FileFormatService().GetFileFormat("a.pdf"));
            Assert.Equal("Excel files(*.xlsx)|*.xlsx|CSV (Comma delimited) files(*.csv)|*.csv",
                FileFormat.GetOpenFileDialogFilter(new[] { FileFormat.Excel, FileFormat.CSV }));
        }

        [Fact]
        public void Gps_coordinates_with_a_decimal_point_parse_alike_under_a_comma_decimal_culture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var coordinate = new GpsCoordinatesParser().Parse("{G12.5,-3.25}");
                Assert.Equal(12.5m, coordinate.Latitude);
                Assert.Equal(-3.25m, coordinate.Longitude);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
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
        public void License_generator_takes_only_valid_licence_kinds_and_the_product_check_refuses_a_licence_signed_by_another_key()
        {
            // A throwaway key that lives only in this test; the product's own public key is not in the repo.
            using (var throwaway = new RSACryptoServiceProvider(2048))
            {
                var generator = new LicenseGenerator(throwaway.ToXmlString(true));
                Assert.Throws<Exception>(() => generator.Generate(Guid.NewGuid(), "7", "Acme", DateTime.UtcNow.AddDays(1), false, true, "ALL"));
                Assert.Throws<Exception>(() => generator.Generate(Guid.NewGuid(), "7", "Acme", DateTime.UtcNow.AddDays(1), false, false));

                var signed = generator.Generate(Guid.NewGuid(), "7", "Acme", DateTime.UtcNow.AddDays(30), false, false, "ALL", "Telluric");
                Assert.Contains("<Signature", signed);
                ActivationKey key;
                Assert.False(ActivationKey.TryValidate(signed, out key));
                Assert.Null(key);
            }
            Assert.False(new ActivationKey("", null).IsValid);
        }

        [Fact]
        public void Net_mail_sends_attachments_to_every_recipient_and_reports_a_bad_sender_or_an_unreachable_server_instead_of_throwing()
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

            // The host names no port, so the listener takes SMTP's own port on this machine's loopback.
            var listener = new TcpListener(IPAddress.Loopback, 25);
            listener.Start();
            try
            {
                var received = ReceiveOneMail(listener);
                var readings = new SystemNetAttachment { Name = "readings.csv", MediaType = "text/csv", Stream = new MemoryStream(Encoding.UTF8.GetBytes("TP-1,-0.85")) };
                var sent = mail.SendMail("ops@example.com, field@example.com", "survey@example.com", "Readings", "See attached.", "127.0.0.1", false, new[] { readings });

                Assert.True(sent.Status == SendMailStatus.Successful, sent.ErrorMessage);
                Assert.Equal(new[] { "ops@example.com", "field@example.com" }, received.Result.Item1);
                Assert.Contains("Subject: Readings", received.Result.Item2);
                Assert.Contains("readings.csv", received.Result.Item2);
                Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("TP-1,-0.85")), received.Result.Item2);
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>A few-line SMTP server: takes one mail and gives back its recipients and its text.</summary>
        private static async Task<Tuple<List<string>, string>> ReceiveOneMail(TcpListener listener)
        {
            using (var client = await listener.AcceptTcpClientAsync())
            {
                var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                var recipients = new List<string>();
                var data = new StringBuilder();
                writer.WriteLine("220 localhost");
                for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                {
                    if (line.StartsWith("RCPT TO:"))
                        recipients.Add(line.Substring(8).Trim(' ', '<', '>'));
                    if (line == "DATA")
                    {
                        writer.WriteLine("354 end with .");
                        for (string text; (text = reader.ReadLine()) != ".";)
                            data.AppendLine(text);
                    }
                    writer.WriteLine("250 OK");
                }
                writer.WriteLine("221 bye");
                return Tuple.Create(recipients, data.ToString());
            }
        }
    }
}
