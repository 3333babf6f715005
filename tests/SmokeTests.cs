using System;
using System.IO;
using WelreLia;
using Xunit;
public class SmokeTests
{
    [Fact]
    public void Starts()
    {
        Ui.Run(() =>
        {
            Console.WriteLine("startup " + Ui.Dir + " home " + Environment.GetEnvironmentVariable("HOME"));
            Form1 f = Ui.Start(true);
            Assert.Equal("New Clock", f.treeView1.Nodes[0].Text);
            Func<string> seen = Ui.Answer(System.Windows.Forms.DialogResult.Yes);
            f.treeView1.SelectedNode = f.treeView1.Nodes[0].Nodes[1].Nodes[0];
            f.btnRemove.PerformClick();
            Console.WriteLine("seen " + seen());
            Assert.Equal(1, f.treeView1.Nodes[0].Nodes[1].Nodes.Count);
        });
    }
}
