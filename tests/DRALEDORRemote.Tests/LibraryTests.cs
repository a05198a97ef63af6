/*
 * Checks the protocol library without a controller running. XML replies are built in strings,
 * parsed and handed to the remote's data source, and the remote's private poll list is read
 * through reflection to see which variable indices it would request. Further checks cover parsing
 * of empty or explicitly closed elements and SortableBindingList sorting in both directions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Xunit;

namespace DRALEDORRemote.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Each Parse call is given a reader already on the root element, past any declaration or
        /// whitespace.
        /// </summary>
        static XmlReader Reader(string xml)
        {
            XmlReader reader = new XmlTextReader(new StringReader(xml));
            reader.MoveToContent();
            return reader;
        }

        /// <summary>
        /// Reads the private variableIndexList field and returns the index values it holds, in
        /// their order.
        /// </summary>
        static List<int> PollList(Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remote)
        {
            IndexList list = (IndexList)typeof(Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote)
                .GetField("variableIndexList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(remote);
            return list.m_Index.Select(i => i.Value).ToList();
        }

        [Fact]
        public void BoundVariableGetsValueAndIsPolled()
        {
            // Runs on the UI thread because BindVariable captures the current context, and
            // ValueChanged is later posted through it.
            TestUi.Run(() => {
            var remote = new Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote();
            ControllerVariable pedaz = remote.dataSource.BindVariable("pedaz");
            // A bound variable with no data yet reads as the empty string.
            Assert.Equal("", pedaz.Value);
            int changes = 0;
            pedaz.ValueChanged += (s, e) => { changes++; Assert.Same(pedaz, s); };

            var fields = new VariableFldList();
            fields.Parse(Reader("<variable.fld.list MSGID=\"0\"><fields index=\"3\" name=\"curCommand\" label=\"Command\" />"
                + "<fields index=\"7\" name=\"pedaz\" label=\"Azimuth\" /></variable.fld.list>"));
            remote.dataSource.SetVariableList(fields);
            remote.BuildVariableRequests();
            // Trace: the list maps curCommand to 3 and pedaz to 7, but only pedaz is bound in this
            // remote, so the poll list is just 7.
            Assert.Equal(new List<int> { 7 }, PollList(remote));
            // The label comes from the field list, so it is already set before any data arrives.
            Assert.Equal("Azimuth", pedaz.Label);

            var data = new VariableDataResp();
            // Data is matched by index: index 7 gives pedaz "181.5", while index 3 belongs to the
            // unbound curCommand.
            data.Parse(Reader("<variable.data.resp MSGID=\"0\"><field.data index=\"7\" data=\"181.5\" />"
                + "<field.data index=\"3\" data=\"stop\" /></variable.data.resp>"));
            remote.dataSource.UpdateData(data);
            Assert.Equal("181.5", pedaz.Value);
            // ValueChanged is posted through the UI context that BindVariable captured.
            Assert.True(TestUi.PumpUntil(() => changes == 1));

            // A reload keeps the bound variable under its new index, and drops the one nothing bound.
            fields = new VariableFldList();
            fields.Parse(Reader("<variable.fld.list MSGID=\"0\"><fields index=\"9\" name=\"pedaz\" label=\"Azimuth\" /></variable.fld.list>"));
            remote.dataSource.SetVariableList(fields);
            remote.BuildVariableRequests();
            // Trace: pedaz moved from 7 to 9 and curCommand is gone, so the poll list is just 9.
            Assert.Equal(new List<int> { 9 }, PollList(remote));
            // It is the same instance, so handlers already attached to pedaz keep working after a
            // reload.
            Assert.Same(pedaz, remote.dataSource.BindVariable("pedaz"));
            });
        }

        [Fact]
        public void RepliesParseTheSameWithEmptyOrClosedElements()
        {
            // An empty documentation element must not end the list it stands in.
            var config = new ConfigListResp();
            config.Parse(Reader("<config.list.resp MSGID=\"0\"><config.items name=\"A\"><documentation /></config.items>"
                + "<config.items name=\"B\"><documentation>b</documentation></config.items></config.list.resp>"));
            Assert.Equal(new[] { "A", "B" }, config.m_ConfigItems.Select(i => i.m_Name.getValue()));

            // An attribute-only element written with an end tag is read whole.
            var users = new UserDataList();
            users.Parse(Reader("<user.data.list><users userid=\"admin\" level=\"9\"></users>"
                + "<users userid=\"user\" level=\"1\" /></user.data.list>"));
            Assert.Equal(new[] { "admin", "user" }, users.m_Users.Select(u => u.m_Userid.getValue()));
        }

        /// <summary>
        /// Public properties, so that TypeDescriptor finds Name for the sort.
        /// </summary>
        public class Row
        {
            public string Name { get; set; }
            public int Rank { get; set; }
        }

        [Fact]
        public void SortableBindingListSortsOnAPropertyBothWays()
        {
            var list = new SortableBindingList<Row>();
            list.Add(new Row { Name = "b", Rank = 2 });
            list.Add(new Row { Name = null, Rank = 3 });
            list.Add(new Row { Name = "a", Rank = 1 });
            IBindingList bindable = list;
            PropertyDescriptor name = TypeDescriptor.GetProperties(typeof(Row))["Name"];

            bindable.ApplySort(name, ListSortDirection.Ascending);
            // Trace: the names b, null and a sort ascending as null, a, b, so the ranks read 3, 1,
            // 2; null sorts before any string.
            Assert.Equal(new[] { 3, 1, 2 }, list.Select(r => r.Rank));
            bindable.ApplySort(name, ListSortDirection.Descending);
            // Descending reverses the order to b, a, null, so the ranks read 2, 1, 3.
            Assert.Equal(new[] { 2, 1, 3 }, list.Select(r => r.Rank));
            Assert.True(bindable.IsSorted);
        }
    }
}
