/*
 * Runs a dialog that registers a plugin DLL as a row in the Rm_Module table. The Load handler
 * creates the OneModuleM held in thisMod. btnSelect_Click fills it: it checks the file for a CLR
 * header with HasManagedHeader, loads the assembly, requires a type named PMain, reads the
 * version, GUID and name attributes, and may show an embedded PNG. btnSelectImage_Click can
 * replace that image with one picked by hand. sbtOk_Click needs a path and an image, inserts the
 * collected values, two check box flags, six colors and the image bytes, then sets IsDBChanged and
 * closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PluginInterface;

namespace tModulePermission
{
    /// <summary>
    /// 模块记录表单代码（用于添加和修改时查看模块信息）
    /// </summary>
    public class FAddModule : FormPlugin
    {
        /// <summary>
        /// 内存模块容器
        /// </summary>
        public OneModuleM thisMod;

        /// <summary>
        /// 最小宽度
        /// </summary>
        public int min_Width = 80;

        /// <summary>
        /// 程序默认高度
        /// </summary>
        public int min_Height = 40;

        /// <summary>
        /// 构造
        /// </summary>
        public FAddModule()
        {
            // InitializeComponent must run before the next two lines, because it is what creates
            // sBtCancel and sbtOk.
            InitializeComponent();
            sBtCancel.Image = (System.Drawing.Image)_static.rm.GetObject("deleteHS");
            sbtOk.Image = (System.Drawing.Image)_static.rm.GetObject("okHS");
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        private void FAddModule_Load(object sender, EventArgs e)
        {
            // thisMod is created here rather than in the constructor, so both click handlers rely
            // on Load having run first. Its path starts as string.Empty, so pressing OK before any
            // module is chosen fails the file check.
            thisMod = new OneModuleM();

            //初始化颜色          
            clrLeftColumnColor.EditValue = -13676721;
            // These and the line above give the editors integer defaults. Whatever color each
            // editor holds when OK is pressed is read back through Color.ToArgb and stored as an
            // Int column.
            clrActiveBackColor.EditValue = 16777215;
            clrActiveBorderColor.EditValue = 16777215;
            clrRightColumnColor.EditValue = 16777215;
            clrHoverBackColor.EditValue = -1146130;
            clrHoverBorderColor.EditValue = -47872;
        }

        /// <summary>
        /// 确认添加
        /// </summary>
        private void sbtOk_Click(object sender, EventArgs e)
        {
            //参数检测
            string ErrorMsg = string.Empty;
            // path is also reset to string.Empty each time btnSelect_Click rejects a file, so this
            // one test covers both no selection and a rejected selection.
            if (thisMod.path == string.Empty)
            {
                ErrorMsg += MESSAGE.NO_MODULE_FILE + Environment.NewLine;
            }
            // The image comes either from the module's embedded resource in btnSelect_Click or
            // from btnSelectImage_Click. Both checks add to one message, so the user sees every
            // missing item at once.
            if (picImage.Image == null)
            {
                ErrorMsg += MESSAGE.NO_MODULE_IMAGE + Environment.NewLine;
            }
            if (ErrorMsg != string.Empty)
            {
                MessageBox.Show(this, ErrorMsg);
                return;
            }

            //插入模块信息
            System.Data.SqlClient.SqlCommand Cmdp =
                new System.Data.SqlClient.SqlCommand("insert into Rm_Module(ModuleName,ModuleNameMon,ModuleGuid," +
                                                     "FileName,WritedBy,[Version],IsAdd,IsOperate," +
                                                     "[ActiveBackColor],[HoverBackColor],[ActiveBorderColor],[HoverBorderColor]," +
                                                     "LeftColumnColor,RightColumnColor,moduleImage)" +
                                                     " values (@ModuleName,@ModuleNameMon,@ModuleGuid," +
                                                     "@FileName,@WritedBy,@Version,@IsAdd,@IsOperate," +
                                                     "@ActiveBackColor,@HoverBackColor,@ActiveBorderColor,@HoverBorderColor," +
                                                     "@LeftColumnColor,@RightColumnColor,@moduleImage)", Conn);
            Cmdp.Parameters.Add("@ModuleName", System.Data.SqlDbType.NVarChar, 100).Value = thisMod.ModuleName;
            Cmdp.Parameters.Add("@ModuleNameMon", System.Data.SqlDbType.NVarChar, 100).Value = thisMod.ModuleNameMon;
            Cmdp.Parameters.Add("@ModuleGuid", System.Data.SqlDbType.NVarChar, 50).Value = thisMod.ModuleGUID;
            // Only the file name is stored, without its directory; for C:\mods\Sales.dll the
            // column gets Sales.dll.
            Cmdp.Parameters.Add("@FileName", System.Data.SqlDbType.NVarChar, 250).Value = Path.GetFileName(thisMod.path);
            Cmdp.Parameters.Add("@WritedBy", System.Data.SqlDbType.NVarChar, 100).Value = thisMod.WritedBy;
            Cmdp.Parameters.Add("@Version", System.Data.SqlDbType.NVarChar, 50).Value = thisMod.Version;
            // checkBox1 feeds IsAdd and checkBox2 feeds IsOperate; the second box's text adds the
            // right to manage other users.
            Cmdp.Parameters.Add("@IsAdd", System.Data.SqlDbType.Bit).Value = checkBox1.Checked;
            Cmdp.Parameters.Add("@IsOperate", System.Data.SqlDbType.Bit).Value = checkBox2.Checked;
            // ToArgb packs alpha into the high byte of a signed int, so opaque colors are stored
            // as negative numbers; opaque white becomes -1.
            Cmdp.Parameters.Add("@ActiveBackColor", System.Data.SqlDbType.Int).Value = clrActiveBackColor.Color.ToArgb();
            Cmdp.Parameters.Add("@HoverBackColor", System.Data.SqlDbType.Int).Value = clrHoverBackColor.Color.ToArgb();
            Cmdp.Parameters.Add("@ActiveBorderColor", System.Data.SqlDbType.Int).Value = clrActiveBorderColor.Color.ToArgb();
            Cmdp.Parameters.Add("@HoverBorderColor", System.Data.SqlDbType.Int).Value = clrHoverBorderColor.Color.ToArgb();
            Cmdp.Parameters.Add("@LeftColumnColor", System.Data.SqlDbType.Int).Value = clrLeftColumnColor.Color.ToArgb();
            Cmdp.Parameters.Add("@RightColumnColor", System.Data.SqlDbType.Int).Value = clrRightColumnColor.Color.ToArgb();
            
            // The picture is re-encoded as PNG whatever its source format. If Save throws, the
            // command is disposed and nothing is inserted.
            MemoryStream MS = new MemoryStream();
            try
            {
                picImage.Image.Save(MS, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception Exp)
            {
                Cmdp.Parameters.Clear();
                Cmdp.Dispose();
                MessageBox.Show(this, MESSAGE.IMAGE_CANNOT_CONVERT + Exp.Message);
                return;
            }
            // ToArray copies the bytes out, so the stream can be closed right after. This
            // parameter is built from the value alone, so SqlClient infers its binary type from
            // the byte array. It is added last, which is fine because parameters are matched by
            // name.
            byte[] aryImage = MS.ToArray();
            Cmdp.Parameters.Add(new System.Data.SqlClient.SqlParameter("@moduleImage", aryImage));
            MS.Close();
            try
            {
                // Conn must already be open when this runs. On SqlException the dialog shows the
                // error and stays open with its state unchanged, so the user can retry.
                Cmdp.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException Exp)
            {
                MessageBox.Show(this, MESSAGE.NO_ADD_TO_DATABASE + Exp.Message);
                Cmdp.Parameters.Clear();
                Cmdp.Dispose();
                return;
            }
            Cmdp.Parameters.Clear();
            Cmdp.Dispose();

            // These run only after a successful insert. Setting DialogResult on a modal form
            // closes it, and the caller can read IsDBChanged to know a row was added.
            IsDBChanged = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            // Only .dll files are offered; the checks below decide whether the chosen file is a
            // usable module.
            op.Filter = "TELDENIA 模块文件(*.dll)|*.dll";
            if (op.ShowDialog() == DialogResult.OK)
            {
                txtPath.EditValue = op.FileName;
                // The path is recorded before any check and cleared again when the file is
                // rejected. Fields read earlier keep the values of the last module that passed.
                thisMod.path = op.FileName;
                // The dialog is disposed in this branch here and in the else branch at the end, so
                // it is released exactly once on either path.
                op.Dispose();

                // The header is read before Assembly.LoadFile, so a native DLL is rejected without
                // the loader being tried.
                if (!HasManagedHeader(thisMod.path))
                {
                    MessageBox.Show(this, Path.GetFileName(thisMod.path) + MESSAGE.ISNOT_MODULE);
                    thisMod.path = string.Empty;
                    return;
                }
                // Cleared so that a failed load leaves null and is rejected by the test below,
                // instead of keeping the previous module's assembly.
                thisMod.LoadedAssembly = null;
                try
                {
                    thisMod.LoadedAssembly = Assembly.LoadFile(thisMod.path);
                }
                catch (Exception Exp)
                {
                    // A failed load shows this message and then, because LoadedAssembly is still
                    // null, the ISNOT_MODULE message as well.
                    MessageBox.Show(this, MESSAGE.NO_LOAD_AS_MODULE + Path.GetFileName(thisMod.path) + MESSAGE.NO_LOAD_AS_MODULE0 + Exp.Message);
                }

                if (thisMod.LoadedAssembly == null)
                {
                    MessageBox.Show(this, Path.GetFileName(thisMod.path) + MESSAGE.ISNOT_MODULE);
                    thisMod.path = string.Empty;
                    return;
                }

                // The AssemblyName read here supplies the Version string further down.
                thisMod.asmName = thisMod.LoadedAssembly.GetName();

                //二次接口
                System.Type[] TAry;
                try
                {
                    // GetTypes throws ReflectionTypeLoadException when some types cannot be
                    // loaded, for example when a dependency cannot be found; the module is then
                    // rejected.
                    TAry = thisMod.LoadedAssembly.GetTypes();
                }
                catch (ReflectionTypeLoadException Exp)
                {
                    MessageBox.Show(this, Path.GetFileName(thisMod.path) + MESSAGE.LOAD_CLASS_ERROR + Exp.Message);
                    thisMod.path = string.Empty;
                    return;
                }
                bool IsSecond = false;
                foreach (System.Type TK in TAry)
                {
                    // Only the simple type name is matched, with case and namespace ignored, so
                    // any type called PMain qualifies (the host creates <Namespace>.PMain).
                    if ((TK.Name.ToLower() == "pmain"))
                    {
                        IsSecond = true;
                        break;
                    }
                }
                if (!IsSecond)
                {
                    MessageBox.Show(this, Path.GetFileName(thisMod.path) + MESSAGE.LOAD_CLASS_ERROR);
                    thisMod.path = string.Empty;
                    return;
                }

                //获取模块信息
                try
                {
                    // Each attribute lookup takes element [0]. If an attribute is absent, the
                    // array is empty and indexing throws, which the catch below turns into a
                    // rejection. Values assigned before the failing line have already been
                    // overwritten with the new module's values.
                    thisMod.Version = thisMod.asmName.Version.ToString();
                    thisMod.ModuleGUID = ((GuidAttribute)thisMod.LoadedAssembly.GetCustomAttributes(typeof(GuidAttribute), false)[0]).Value;
                    thisMod.ModuleName = ((AssemblyModuleName)thisMod.LoadedAssembly.GetCustomAttributes(typeof(AssemblyModuleName), false)[0]).ModuleName;
                    thisMod.ModuleNameMon = ((AssemblyModuleNameMon)thisMod.LoadedAssembly.GetCustomAttributes(typeof(AssemblyModuleNameMon), false)[0]).ModuleNameMon;
                    thisMod.WritedBy = ((AssemblyWritedBy)thisMod.LoadedAssembly.GetCustomAttributes(typeof(AssemblyWritedBy), false)[0]).WritedBy;
                }
                catch (Exception Exp)
                {
                    MessageBox.Show(MESSAGE.LOAD_INFO_ERROR + Exp.Message);
                    thisMod.path = string.Empty;
                    return;
                }

                //获取内置图片
                try
                {
                    // The resource name is built from the file name. For C:\mods\Sales.dll it
                    // looks for "Sales.Image.png". A null stream leaves the current picture as it
                    // is, and any error is ignored, since the image is optional here.
                    Stream stream = thisMod.LoadedAssembly.GetManifestResourceStream(Path.GetFileNameWithoutExtension(thisMod.path) + ".Image.png");
                    if (stream != null)
                    {
                        // The stream is left open because Image.FromStream needs it for as long as
                        // the image is used.
                        this.picImage.Image = Image.FromStream(stream);
                    }
                }
                catch { }
            }
            else
            {
                op.Dispose();
            }
        }

        /// <summary>
        /// 选择图片
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            // Wired to simpleButton1. Only the picture is used on OK; txtImage just shows the
            // chosen path.
            op.Filter = "TELDENIA 模块图片(*.png)|*.png";
            if (op.ShowDialog() == DialogResult.OK)
            {
                txtImage.EditValue = op.FileName;
                // Image.FromFile keeps the file locked until the image is disposed.
                picImage.Image = Image.FromFile(op.FileName);
            }
            op.Dispose();
        }

        /// <summary>
        /// 判断是否是模块文件
        /// </summary>
        internal static bool HasManagedHeader(string InFileName)
        {
            //打开PE文件
            BinaryReader PEReader;
            Stream PEStream;
            // Opened read-only. The method reads only header fields and returns whether the CLR
            // runtime header directory is present.
            PEStream = new FileStream(InFileName, FileMode.Open, FileAccess.Read);
            PEReader = new BinaryReader(PEStream);

            //读取PE文件头信息
            PEStream.Position = 60;
            // The 32-bit value at offset 60 of the DOS header is the file offset of the PE
            // signature.
            uint PEHeader = PEReader.ReadUInt32();
            PEStream.Position = PEHeader;
            // Skips the 4-byte PE signature. The next seven reads skip the 20-byte COFF header
            // (2+2+4+4+4+2+2), which leaves the stream at the optional header's Magic field.
            PEReader.ReadUInt32();
            PEReader.ReadUInt16();
            PEReader.ReadUInt16();
            PEReader.ReadUInt32();
            PEReader.ReadUInt32();
            PEReader.ReadUInt32();
            PEReader.ReadUInt16();
            PEReader.ReadUInt16();

            // In a PE32 optional header the data directory table begins 96 bytes in, and in a
            // PE32+ header 112 bytes in. For example, for PE32 with the signature at 128, the
            // position here is 152 and the table starts at 248.
            UInt16 PEMagic = PEReader.ReadUInt16();
            // 0x20b marks a PE32+ header and any other value is treated as PE32. Convert.ToUInt16
            // throws OverflowException if the offset exceeds 65535, so this works only when the
            // optional header lies in the first 64 KB.
            UInt16 PEHeaderOffset = Convert.ToUInt16(Convert.ToUInt16(PEStream.Position - 2) + (PEMagic == 0x20b ? 112 : 96));
            PEStream.Position = PEHeaderOffset;

            uint[] VirtualAddress = new uint[16];
            uint[] Size = new uint[16];
            bool ReturnValue = true;
            // Each directory entry is an 8-byte address/size pair. Only 15 entries are read
            // because entry 14, the CLR runtime header, is the last one needed, so the sixteenth
            // slot stays zero.
            for (int I = 0; I < 15; I++)
            {
                VirtualAddress[I] = PEReader.ReadUInt32();
                Size[I] = PEReader.ReadUInt32();
            }
            // A non-zero address for entry 14 means the file carries a CLR header, that is, it is
            // a managed assembly. A file too short for the reads above makes BinaryReader throw
            // EndOfStreamException before this point.
            if (VirtualAddress[14] == 0)
                ReturnValue = false;
            else
                ReturnValue = true;

            PEStream.Close();
            return ReturnValue;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose; on the finalizer path, managed
            // components are left alone and only the base class runs.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region 窗体代码
        /// <summary>
        /// 组件设计器容器
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 面板控件
        /// </summary>
        private PanelControl panelControl1;

        /// <summary>
        /// 取消按钮
        /// </summary>
        private SimpleButton sBtCancel;

        /// <summary>
        /// 确认按钮
        /// </summary>
        private SimpleButton sbtOk;

        /// <summary>
        /// 激活背景颜色
        /// </summary>
        private ColorEdit clrActiveBackColor;

        /// <summary>
        /// 激活背景颜色-标签
        /// </summary>
        private LabelControl labelControl2;

        /// <summary>
        /// 激活边框颜色-标签
        /// </summary>
        private LabelControl labelControl3;

        /// <summary>
        /// 激活边框颜色
        /// </summary>
        private ColorEdit clrActiveBorderColor;

        /// <summary>
        /// 右侧背景颜色-标签
        /// </summary>
        private LabelControl labelControl4;

        /// <summary>
        /// 经过背景颜色
        /// </summary>
        private ColorEdit clrHoverBackColor;

        /// <summary>
        /// 经过背景颜色-标签
        /// </summary>
        private LabelControl labelControl5;

        /// <summary>
        /// 经过边框颜色
        /// </summary>
        private ColorEdit clrHoverBorderColor;

        /// <summary>
        /// 经过边框颜色-标签
        /// </summary>
        private LabelControl labelControl6;

        /// <summary>
        /// 选择模块图片
        /// </summary>
        private SimpleButton simpleButton1;

        /// <summary>
        /// 模块文件名
        /// </summary>
        private TextEdit txtPath;

        /// <summary>
        /// 模块图片文件名
        /// </summary>
        private TextEdit txtImage;

        /// <summary>
        /// 选择模块文件
        /// </summary>
        private SimpleButton btnSelect;

        /// <summary>
        /// 模块图片
        /// </summary>
        private PictureEdit picImage;

        /// <summary>
        /// 添加模块到用户
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// 添加模块到用户
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox2;

        /// <summary>
        /// 右侧背景颜色
        /// </summary>
        private ColorEdit clrRightColumnColor;

        /// <summary>
        /// 模块项背景说明-标签
        /// </summary>
        private LabelControl LBRightBackColor;

        /// <summary>
        /// 左侧背景颜色
        /// </summary>
        private ColorEdit clrLeftColumnColor;

        /// <summary>
        /// 左侧背景颜色-标签
        /// </summary>
        private LabelControl LBLeftBackColor;

        /// <summary>
        /// 初始化代码
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sBtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtOk = new DevExpress.XtraEditors.SimpleButton();
            this.clrLeftColumnColor = new DevExpress.XtraEditors.ColorEdit();
            this.LBLeftBackColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.clrActiveBackColor = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.clrActiveBorderColor = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.clrRightColumnColor = new DevExpress.XtraEditors.ColorEdit();
            this.LBRightBackColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.clrHoverBorderColor = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.clrHoverBackColor = new DevExpress.XtraEditors.ColorEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.txtImage = new DevExpress.XtraEditors.TextEdit();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.picImage = new DevExpress.XtraEditors.PictureEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrLeftColumnColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrActiveBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrActiveBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrRightColumnColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrHoverBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrHoverBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sBtCancel);
            this.panelControl1.Controls.Add(this.sbtOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 348);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(465, 39);
            this.panelControl1.TabIndex = 10;
            // 
            // sBtCancel
            // 
            this.sBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtCancel.Location = new System.Drawing.Point(384, 8);
            this.sBtCancel.Name = "sBtCancel";
            this.sBtCancel.Size = new System.Drawing.Size(73, 23);
            this.sBtCancel.TabIndex = 1;
            this.sBtCancel.Text = "取消(&C)";
            // 
            // sbtOk
            // 
            this.sbtOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtOk.Location = new System.Drawing.Point(285, 8);
            this.sbtOk.Name = "sbtOk";
            this.sbtOk.Size = new System.Drawing.Size(93, 23);
            this.sbtOk.TabIndex = 0;
            this.sbtOk.Text = "确定添加模块";
            this.sbtOk.Click += new System.EventHandler(this.sbtOk_Click);
            // 
            // clrLeftColumnColor
            // 
            this.clrLeftColumnColor.EditValue = System.Drawing.Color.Empty;
            this.clrLeftColumnColor.Location = new System.Drawing.Point(236, 183);
            this.clrLeftColumnColor.Name = "clrLeftColumnColor";
            this.clrLeftColumnColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrLeftColumnColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.clrLeftColumnColor.Size = new System.Drawing.Size(137, 20);
            this.clrLeftColumnColor.TabIndex = 4;
            // 
            // LBLeftBackColor
            // 
            this.LBLeftBackColor.Location = new System.Drawing.Point(150, 186);
            this.LBLeftBackColor.Name = "LBLeftBackColor";
            this.LBLeftBackColor.Size = new System.Drawing.Size(80, 13);
            this.LBLeftBackColor.TabIndex = 12;
            this.LBLeftBackColor.Text = "列表左侧背景色：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(140, 212);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "激活时背景颜色：";
            // 
            // clrActiveBackColor
            // 
            this.clrActiveBackColor.EditValue = System.Drawing.Color.Empty;
            this.clrActiveBackColor.Location = new System.Drawing.Point(236, 209);
            this.clrActiveBackColor.Name = "clrActiveBackColor";
            this.clrActiveBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrActiveBackColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.clrActiveBackColor.Size = new System.Drawing.Size(137, 20);
            this.clrActiveBackColor.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(142, 238);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(88, 13);
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "激活时边框颜色：";
            // 
            // clrActiveBorderColor
            // 
            this.clrActiveBorderColor.EditValue = System.Drawing.Color.Empty;
            this.clrActiveBorderColor.Location = new System.Drawing.Point(236, 235);
            this.clrActiveBorderColor.Name = "clrActiveBorderColor";
            this.clrActiveBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrActiveBorderColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.clrActiveBorderColor.Size = new System.Drawing.Size(137, 20);
            this.clrActiveBorderColor.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(143, 264);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(87, 13);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "列表右侧背景色：";
            // 
            // clrRightColumnColor
            // 
            this.clrRightColumnColor.EditValue = System.Drawing.Color.Empty;
            this.clrRightColumnColor.Location = new System.Drawing.Point(236, 261);
            this.clrRightColumnColor.Name = "clrRightColumnColor";
            this.clrRightColumnColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrRightColumnColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.clrRightColumnColor.Size = new System.Drawing.Size(137, 20);
            this.clrRightColumnColor.TabIndex = 7;
            // 
            // LBRightBackColor
            // 
            this.LBRightBackColor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.LBRightBackColor.Appearance.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold);
            this.LBRightBackColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LBRightBackColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LBRightBackColor.Location = new System.Drawing.Point(117, 164);
            this.LBRightBackColor.Name = "LBRightBackColor";
            this.LBRightBackColor.Size = new System.Drawing.Size(256, 13);
            this.LBRightBackColor.TabIndex = 19;
            this.LBRightBackColor.Text = "模块项(背景渐变,存在则优先使用渐变,否则使用背景纯色)";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(132, 290);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(98, 13);
            this.labelControl5.TabIndex = 21;
            this.labelControl5.Text = "经过时右侧背景色：";
            // 
            // clrHoverBackColor
            // 
            this.clrHoverBackColor.EditValue = System.Drawing.Color.Empty;
            this.clrHoverBackColor.Location = new System.Drawing.Point(236, 287);
            this.clrHoverBackColor.Name = "clrHoverBackColor";
            this.clrHoverBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrHoverBackColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.clrHoverBackColor.Size = new System.Drawing.Size(137, 20);
            this.clrHoverBackColor.TabIndex = 8;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(133, 316);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(97, 13);
            this.labelControl6.TabIndex = 23;
            this.labelControl6.Text = "经过时边框颜色：";
            // 
            // clrHoverBorderColor
            // 
            this.clrHoverBorderColor.EditValue = System.Drawing.Color.Empty;
            this.clrHoverBorderColor.Location = new System.Drawing.Point(236, 313);
            this.clrHoverBorderColor.Name = "clrHoverBorderColor";
            this.clrHoverBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrHoverBorderColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.clrHoverBorderColor.Size = new System.Drawing.Size(137, 20);
            this.clrHoverBorderColor.TabIndex = 9;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(12, 44);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(124, 23);
            this.simpleButton1.TabIndex = 24;
            this.simpleButton1.Text = "双击此处选择模块";
            this.simpleButton1.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // txtImage
            // 
            this.txtImage.Location = new System.Drawing.Point(142, 46);
            this.txtImage.Name = "txtImage";
            this.txtImage.Size = new System.Drawing.Size(231, 20);
            this.txtImage.TabIndex = 25;
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(142, 17);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(312, 20);
            this.txtPath.TabIndex = 27;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(12, 15);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(124, 23);
            this.btnSelect.TabIndex = 26;
            this.btnSelect.Text = "双击此处选择添加的模块";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(379, 46);
            this.picImage.Name = "picImage";
            this.picImage.Properties.NullText = "双击选择图片或模块自带图片";
            this.picImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picImage.Size = new System.Drawing.Size(75, 75);
            this.picImage.TabIndex = 194;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 114);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(330, 17);
            this.checkBox1.TabIndex = 195;
            this.checkBox1.Text = "自动添加模块到用户(只有用户存在全局权限时才允许添加)";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 137);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(430, 17);
            this.checkBox2.TabIndex = 196;
            this.checkBox2.Text = "自动添加模块到用户(包含可管理其他用户的权限,只有用户存在全局权限时才允许添加)";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // FAddModule
            // 
            this.AcceptButton = this.sbtOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtCancel;
            this.ClientSize = new System.Drawing.Size(465, 387);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.clrHoverBorderColor);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.clrHoverBackColor);
            this.Controls.Add(this.LBRightBackColor);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.clrRightColumnColor);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.clrActiveBorderColor);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.clrActiveBackColor);
            this.Controls.Add(this.LBLeftBackColor);
            this.Controls.Add(this.clrLeftColumnColor);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAddModule";
            this.ShowIcon = false;
            this.Text = "添加模块";
            this.Load += new System.EventHandler(this.FAddModule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clrLeftColumnColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrActiveBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrActiveBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrRightColumnColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrHoverBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrHoverBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 单个模块信息
        /// </summary>
        public class OneModuleM
        {
            /// <summary>
            /// 模块路径
            /// </summary>
            public string path = string.Empty;

            /// <summary>
            /// 模块程序集
            /// </summary>
            public System.Reflection.Assembly LoadedAssembly;

            /// <summary>
            /// 模块程序集信息
            /// </summary>
            public System.Reflection.AssemblyName asmName;

            /// <summary>
            /// 模块资源
            /// </summary>
            public ResourceManager Resources;

            /// <summary>
            /// 模块标题栏文字字体
            /// </summary>
            public Font TextFont;

            /// <summary>
            /// 模块标题栏的激活时背景颜色
            /// </summary>
            public Color ActiveBackColor = Color.Transparent;

            /// <summary>
            /// 模块标题栏的悬停背景颜色
            /// </summary>
            public Color HoverBackColor = Color.Transparent;

            /// <summary>
            /// 模块标题栏的激活时边框颜色
            /// </summary>
            public Color ActiveBorderColor = Color.Transparent;

            /// <summary>
            /// 模块标题栏悬停时边框颜色
            /// </summary>
            public Color HoverBorderColor = Color.FromArgb(255, 116, 83);

            /// <summary>
            /// 模块标题栏无权访问时的蒙版颜色
            /// </summary>
            public Color InAccessibleColor = Color.Gray;

            /// <summary>
            /// 模块标题栏背景文字色
            /// </summary>
            public Color TextColor = Color.White;

            /// <summary>
            /// 模块标题栏背景文字的停靠色
            /// </summary>
            public Color TextShadowColor = Color.Black;

            /// <summary>
            /// 模块标题栏上下左右外边距
            /// </summary>
            public int Margin_All = 4;

            /// <summary>
            /// 模块边框宽度
            /// </summary>
            public int BorderWidth = 2;

            /// <summary>
            /// 模块是否允许访问
            /// </summary>
            public bool IsAccessible = true;

            /// <summary>
            /// 模块GUID
            /// </summary>
            public string ModuleGUID = string.Empty;

            /// <summary>
            /// 模块名
            /// </summary>
            public string ModuleName = string.Empty;

            /// <summary>
            /// 模块名缩写
            /// </summary>
            public string ModuleNameMon = string.Empty;

            /// <summary>
            /// 模块创建者
            /// </summary>
            public string WritedBy = string.Empty;

            /// <summary>
            /// 模块版本
            /// </summary>
            public string Version = string.Empty;
        }
    }
}
