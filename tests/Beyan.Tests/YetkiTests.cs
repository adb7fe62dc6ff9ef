/*
 * These tests cover permissions: defining permission items in a tree, granting them to groups, and
 * denying them to single users. Each test starts on a fresh database with the icon folder set, and
 * Dispose clears the current user and the form a test opened. Helpers create users, groups and
 * definitions through their Save methods, and a failed Save fails the test with its message. The
 * form tests call private handlers through TestUi and reach designer fields through Yansima. The
 * last test checks the rule directly: a group grant reaches every member, and a user's own denial
 * overrides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using beyan;
using Framework.lib;
using Framework.yetki;
using Framework.yetki.forms;
using Winform.forms;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor and Dispose run around every
    /// test.
    /// </summary>
    public class YetkiTests : IDisposable
    {
        /// <summary>
        /// Keeps the form a test opened so that Dispose can release it even when an assertion
        /// fails.
        /// </summary>
        private Form acik;

        public YetkiTests()
        {
            TestDb.YeniDB();
            // the permission icons ship in <program folder>\images
            AppSettings.OdaPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        }

        public void Dispose()
        {
            User.CurrentUser = null;
            // Dispose only releases the one form kept in acik; other forms stay open when a test
            // fails.
            if (acik != null) acik.Dispose();
        }

        private static int Kullanici(string ad, int grupId)
        {
            Sys.Lib.Users u = new Sys.Lib.Users();
            u.LoginName = ad;
            u.SetPass("1");
            u.Aktif = 1;
            // Save returns a negative value on failure, so the assertion shows the object's
            // message text.
            Assert.True(u.Save() >= 0, u.Message.getMessage());
            UserGrup ug = new UserGrup();
            ug.GrupId = grupId;
            ug.UserId = u.ID;
            // Links the new user to the group, so the user inherits the group's permissions.
            Assert.True(ug.Save() >= 0, ug.Message.getMessage());
            return u.ID;
        }

        private static int Grup(string ad)
        {
            Grup g = new Grup();
            // Every group here is placed in SYS_ODA 1.
            g.OdaId = 1;
            g.Adi = ad;
            Assert.True(g.Save() >= 0, g.Message.getMessage());
            return g.ID;
        }

        private static int Tanim(string key)
        {
            YetkiTanim t = new YetkiTanim();
            t.Key = key;
            t.Aciklama = key;
            t.Tur = YETKI_BILESEN_TURU.MENU;
            Assert.True(t.Save() >= 0, t.Message.getMessage());
            return t.ID;
        }

        private static YetkiTanim Oku(TreeNode n)
        {
            YetkiTanim t = new YetkiTanim();
            // Tree nodes keep the record id in their Name. The assertions read stored fields from
            // this object after only the ID is set.
            t.ID = DataUtil.zeroOrInt(n.Name);
            return t;
        }

        [Fact]
        public void FrmYetkiTanimSavesRenamesMovesAndDeletesItems()
        {
            FrmYetkiTanim frm = new FrmYetkiTanim();
            acik = frm;
            frm.Show();
            TreeView tree = Yansima.Alan<TreeView>(frm, "treeView1");
            ucTextBox aciklama = Yansima.Alan<ucTextBox>(frm, "txtYT_ACIKLAMA");
            Func<TreeNode, string, TreeNode> ekle = (ust, ad) =>
            {
                // The selected node becomes the parent of the item that btnNew_Click and
                // btnSave_Click create.
                tree.SelectedNode = ust;
                TestUi.Cagir(frm, "btnNew_Click", null, EventArgs.Empty);
                aciklama.Text = ad;
                Yansima.Alan<ucTextBox>(frm, "txtYT_KEY").Text = "K_" + ad;
                Yansima.Alan<ucComboBox>(frm, "cboYT_TUR").ValueInt = (int)YETKI_BILESEN_TURU.FORM;
                TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty);
                // After the save, the form selects the new node, so it is returned as the created
                // item.
                return tree.SelectedNode;
            };
            TreeNode tanimlar = ekle(tree.Nodes[0], "Tanımlar");
            TreeNode mukellef = ekle(tanimlar, "Mükellefler");
            TreeNode sorgu = ekle(tree.Nodes[0], "Sorgu");
            Assert.Same(tanimlar, mukellef.Parent);
            Assert.Equal(DataUtil.zeroOrInt(tanimlar.Name), Oku(mukellef).ParentId);
            Assert.Equal("K_Mükellefler", Oku(mukellef).Key);
            Assert.Equal(YETKI_BILESEN_TURU.FORM, Oku(mukellef).Tur);

            // Saving with an existing node selected renames it rather than adding a new item.
            tree.SelectedNode = sorgu;
            aciklama.Text = "Beyanname Kontrol";
            TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty);
            Assert.Equal("Beyanname Kontrol", sorgu.Text);
            Assert.Equal("Beyanname Kontrol", Oku(sorgu).Aciklama);

            // Ctrl+drag of "Mükellefler" onto "Beyanname Kontrol", confirmed
            tree.ExpandAll();
            // DragEventArgs carries screen coordinates, so the node's client point is converted to
            // the screen.
            Point hedef = tree.PointToScreen(new Point(sorgu.Bounds.X + 2, sorgu.Bounds.Y + 2));
            DragEventArgs surukle = new DragEventArgs(new DataObject(mukellef), 0, hedef.X, hedef.Y, DragDropEffects.Move, DragDropEffects.Move);
            // The confirmation box is answered Yes. Without it the move would not be saved.
            TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "treeView1_DragDrop", tree, surukle); }, DialogResult.Yes);
            Assert.Equal(DataUtil.zeroOrInt(sorgu.Name), Oku(mukellef).ParentId);
            // The moved item is a new node under the target, which is why the old mukellef node is
            // not used again.
            TreeNode tasinan = sorgu.Nodes[0];
            Assert.Equal(0, tanimlar.Nodes.Count);

            // an item with sub-items is kept; a leaf is deleted
            tree.SelectedNode = sorgu;
            // Deleting an item that still has child items only shows this warning and keeps the
            // item.
            Assert.Equal(new[] { "Önce alt yetki tanımlarını silmelisiniz!" },
                TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSil_Click", null, EventArgs.Empty); }));
            tree.SelectedNode = tasinan;
            TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSil_Click", null, EventArgs.Empty); }, DialogResult.Yes);
            Assert.Equal(0, sorgu.Nodes.Count);
            // Node Name is the YT_ID, so an empty result shows the row was removed from the table.
            Assert.Equal(0, DBObject.DB.dataTable("SELECT * FROM SYS_YETKI_TANIM WHERE YT_ID = " + tasinan.Name).Rows.Count);
        }

        [Fact]
        public void FrmYetkiAtamaGroupGrantAndUsersOwnDenial()
        {
            // MainForm is the MDI parent, so the report window can be found among its MDI
            // children.
            MainForm main = new MainForm();
            acik = main;
            main.Show();
            // the group is made in FrmYetkiGrup, in the chamber of SYS_ODA 1
            FrmYetkiGrup grupFrm = new FrmYetkiGrup();
            grupFrm.MdiParent = main;
            grupFrm.Show();
            grupFrm.clsForm.New_Click();
            Yansima.Alan<ucTextBox>(grupFrm, "txtGRUP_ADI").Text = "Muhasebe";
            Yansima.Alan<ucComboBox>(grupFrm, "cboGRUP_ODA_ID").ValueInt = 1;
            Assert.Equal(new[] { "Kayıt yapıldı." }, TestUi.Mesajlar(delegate { TestUi.Cagir(grupFrm.clsForm, "btnSave_Click", null, EventArgs.Empty); }));
            Grup kayit = new Grup();
            // FindByDt returns 0 when a row matches the filter and loads its ID.
            Assert.Equal(0, kayit.FindByDt("GRUP_ADI = 'Muhasebe' AND GRUP_ODA_ID = 1"));
            int grup = kayit.ID;
            int ayse = Kullanici("ayse", grup);
            int veli = Kullanici("veli", grup);
            int tanim = Tanim("FRM_MKL");

            FrmYetkiAtama frm = new FrmYetkiAtama(1);
            frm.MdiParent = main;
            frm.Show();
            TreeView kullanicilar = Yansima.Alan<TreeView>(frm, "treeUserGrup");
            TreeView tanimlar = Yansima.Alan<TreeView>(frm, "treeYetkiTanim");
            ucCheckBoxGraph gorunur = Yansima.Alan<ucCheckBoxGraph>(frm, "chkVisible");
            // Group nodes sit under the first root node and are found by their id as the node
            // Name.
            TreeNode grupNode = kullanicilar.Nodes[0].Nodes.Find(grup.ToString(), false)[0];
            TreeNode tanimNode = tanimlar.Nodes.Find(tanim.ToString(), true)[0];
            Func<int, TreeNode> kullanici = id => grupNode.Nodes.Find(id.ToString(), false)[0];

            // a click on the box cycles white -> green -> red and saves at once
            kullanicilar.SelectedNode = grupNode;
            tanimlar.SelectedNode = tanimNode;
            // The first click on the box, with the group selected, stores a grant for the group.
            TestUi.Cagir(gorunur, "pictureBox1_Click", null, EventArgs.Empty);
            kullanicilar.SelectedNode = kullanici(ayse);
            // With ayse selected, the box and icon show the permission she inherits from the
            // group.
            Assert.Equal(ucCheckBoxGraph.CHECKSTATE.Ok, gorunur.CheckedState);
            Assert.Equal("groupgranted", tanimNode.ImageKey);
            // This second click, with ayse selected, stores a denial for her alone and leaves the
            // group grant in place.
            TestUi.Cagir(gorunur, "pictureBox1_Click", null, EventArgs.Empty);

            Assert.Equal(YETKI_DURUMU.GRUP_GRANTED, Yetkilendirme.GetYetkiDurumu(0, grup, tanim, YETKI_TIPI.VISIBLE));
            Assert.Equal(YETKI_DURUMU.USER_DENIED, Yetkilendirme.GetYetkiDurumu(ayse, 0, tanim, YETKI_TIPI.VISIBLE));
            Assert.Equal(YETKI_DURUMU.GRUP_GRANTED, Yetkilendirme.GetYetkiDurumu(veli, 0, tanim, YETKI_TIPI.VISIBLE));
            // The DELETE permission was never saved, so it stays undefined.
            Assert.Equal(YETKI_DURUMU.TANIMSIZ, Yetkilendirme.GetYetkiDurumu(veli, 0, tanim, YETKI_TIPI.DELETE));
            Assert.Equal("denied", tanimNode.ImageKey);
            Assert.Equal(ucCheckBoxGraph.CHECKSTATE.Cancel, gorunur.CheckedState);
            kullanicilar.SelectedNode = kullanici(veli);
            // veli still sees the group grant, because the denial was saved only for ayse.
            Assert.Equal(ucCheckBoxGraph.CHECKSTATE.Ok, gorunur.CheckedState);

            // "Yetki Rapor" lists the group's and the user's entries of the item
            TestUi.Cagir(frm, "btnYetkiRapor_Click", null, EventArgs.Empty);
            FrmGrid rapor = null;
            foreach (Form f in main.MdiChildren) if (f is FrmGrid) rapor = (FrmGrid)f;
            // The count leaves out the grid's empty new-row line. That gives two entries: ayse's
            // denial and the group's grant.
            Assert.Equal(2, rapor.Grid.Rows.Count - (rapor.Grid.grid.AllowUserToAddRows ? 1 : 0));
            Assert.Equal("Yetki Yok", rapor.Grid.GetValue(0, "Yetki Durumu"));
            Assert.Equal("Muhasebe", rapor.Grid.GetValue(1, "Grup"));
            Assert.Equal("Görme", rapor.Grid.GetValue(1, "Yetki Tipi"));
            Assert.Equal("Yetki Var", rapor.Grid.GetValue(1, "Yetki Durumu"));
        }

        [Fact]
        public void GetYetkiGrantsThroughTheGroupAndRefusesAUsersDenial()
        {
            int grup = Grup("Muhasebe");
            int ayse = Kullanici("ayse", grup);
            int veli = Kullanici("veli", grup);
            Tanim("FRM_MKL");
            int tanim = Tanim("FRM_SORGU");
            // YetkiKaydet returns a positive value on success. The group grants FORM_OPEN, and
            // ayse then gets her own denial and a VISIBLE grant on the same item.
            Assert.True(Yetkilendirme.YetkiKaydet(0, grup, tanim, YETKI_TIPI.FORM_OPEN, YETKI_DURUMU.GRUP_GRANTED) > 0);
            Assert.True(Yetkilendirme.YetkiKaydet(ayse, 0, tanim, YETKI_TIPI.FORM_OPEN, YETKI_DURUMU.USER_DENIED) > 0);
            Assert.True(Yetkilendirme.YetkiKaydet(ayse, 0, tanim, YETKI_TIPI.VISIBLE, YETKI_DURUMU.USER_GRANTED) > 0);

            User.CurrentUser = new User();
            User.CurrentUser.ID = veli;
            // veli has no entries of his own, so FORM_OPEN comes from the group. DELETE and the
            // ungranted FRM_MKL are refused.
            Assert.True(Yetkilendirme.GetYetki("FRM_SORGU", YETKI_TIPI.FORM_OPEN));
            Assert.False(Yetkilendirme.GetYetki("FRM_SORGU", YETKI_TIPI.DELETE));
            Assert.False(Yetkilendirme.GetYetki("FRM_MKL", YETKI_TIPI.FORM_OPEN));
            User.CurrentUser.ID = ayse;
            // ayse's own denial wins over the group grant for the same permission.
            Assert.False(Yetkilendirme.GetYetki("FRM_SORGU", YETKI_TIPI.FORM_OPEN));
            // FRM_SORGU appears once for ayse even though she has two entries for it. veli gets
            // nothing, because his access comes only from the group.
            Assert.Equal(new object[] { "FRM_SORGU" }, Yetkilendirme.YetkiList(ayse).ToArray());
            Assert.Empty(Yetkilendirme.YetkiList(veli));
        }
    }
}
