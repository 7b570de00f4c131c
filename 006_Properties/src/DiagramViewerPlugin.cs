using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;
using PluginInterface;

public sealed partial class DiagramViewerPlugin : FormPlugin
{
    // Объект графического класса
    private Graphics dialogGraph;

    // Объект графического класса, отображаемого на форме
    private Graphics dgvGraph;

    // Объект шрифта машготовки
    private Font machineFont;

    // Фоновая картинка
    public Image PageImage;

    // Иконка по умолчанию
    private Image backgroundImageDGV;

    // Число для скроллинга
    private int scrollCount;

    // Позиция скроллинга
    public int ScrollY;
    public int ScrollX;

    // Число для скроллинга
    private int scrollTickCount;

    // Число для скроллинга
    private int scrollStartTickCount;

    public MainForm DiagramSource;

    private DataSet ds = new DataSet();

    private PrivateFontCollection fontCollection = new PrivateFontCollection();

    // Отображаемые механизмы
    private List<CellPainter> showedMachines = new List<CellPainter>();

    public DiagramViewerPlugin()
    {
        InitializeComponent();

        // Устанавиливаю иконки
        simpleButton2.Image = (Image) _static.rm.GetObject("plus_16x16");

        // Иконка по умолчанию
        backgroundImageDGV = (Image) _static.rm.GetObject("none_image");
    }

    // Вызывается при загрузке плагина
    private void Diagonal_Load(object sender, EventArgs e)
    {
        // Читаю какая фоновая картинка
        DBRes.Fill(ds, "select * from REMOTE_PARAMETERS", "REMOTE_PARAMETERS");
        // Only the first REMOTE_PARAMETERS row is read; a background is loaded only when USE_FON
        // is non-null and true.
        if (ds.Tables["REMOTE_PARAMETERS"].Rows.Count > 0 && !NULL.Contains(ds.Tables["REMOTE_PARAMETERS"].Rows[0]["USE_FON"]) && Convert.ToBoolean(ds.Tables["REMOTE_PARAMETERS"].Rows[0]["USE_FON"]))
        {
            // Used when NAME_SCHEMA_FON is null or blank.
            string fon_check = "3.jpg";

            if (!NULL.Contains(ds.Tables["REMOTE_PARAMETERS"].Rows[0]["NAME_SCHEMA_FON"]) && ds.Tables["REMOTE_PARAMETERS"].Rows[0]["NAME_SCHEMA_FON"].ToString().Trim() != String.Empty)
            {
                fon_check = ds.Tables["REMOTE_PARAMETERS"].Rows[0]["NAME_SCHEMA_FON"].ToString().Trim();
            }
            // If the file is missing, the form keeps the background image set in the designer.
            if (File.Exists(Application.StartupPath + "\\Templates\\" + fon_check))
            {
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Templates\\" + fon_check);
            }
        }

        // Создаю шрифт
        machineFont = new Font("Microsoft Sans Serif", 9);

        // Другие контролы
        DiagramLabel.Font = new Font("Tahoma", 10);
        // Moving focus to the label keeps the lookup from holding focus when the form opens.
        DiagramLabel.Select();
        searchLookUpEdit1.Font = new Font("Tahoma", 10);
        // The lookup and the editor button are laid out to the right of the label with a 6 px gap
        // after the font change, so the label's new width decides where they start.
        searchLookUpEdit1.Left = DiagramLabel.Left + DiagramLabel.Width + 6;
        simpleButton1.Font = new Font("Tahoma", 8);
        simpleButton1.Left = searchLookUpEdit1.Left + searchLookUpEdit1.Width + 6;
        panelShoweg.BackColor = Color.Transparent;

        isLoading = false;
    }

    // Вызывается при закрытии плагина
    private void Diagonal_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    // Обновить плагин, если это возможно
    public void Reload()
    {
        // Обновляю список диаграмм
        UpdateData();
    }

    // Обновление шаблонов диаграмм
    private void UpdateData()
    {
        // Начинаю загрузку
        isLoading = true;

        // Список диаграмм, разрешённых выбранному юзеру
        DBRes.Fill(ds, "select distinct SHEMA.IDENT,SHEMA_DOCUMENT_TYPE.NAME_SCHEMA " +
                                        "from USERS_SHEMA,SHEMA " +
                                        "left join SHEMA_DOCUMENT_TYPE on SHEMA_DOCUMENT_TYPE.IDENT = SHEMA.IDENT_SHEMA_TYPE " +
                                        "where SHEMA.IDENT in( " +
                                        "select IDENT_SHEMA from USERS_SHEMA " +
                                        "where (IDENT_USER = -1 or IDENT_USER = " + UserID + ")and SHEMA.DSBLD=0 ) and SHEMA.IDENT_SHEMA_TYPE = ( " +
                                        "select IDENT from SHEMA_DOCUMENT_TYPE where LOWER(NAME_SCHEMA) like '%Принципиальная схема внешних соединений%') " +
                                        "order by SHEMA_DOCUMENT_TYPE.NAME_SCHEMA DESC", "DIA_SHEMES");

        // Привязываю список доступных диаграмм
        this.searchLookUpEdit1.Properties.DataSource = ds.Tables["DIA_SHEMES"];

        // Выбор диаграммы
        if (DefaultSettings.ActiveDiagramTypeID > 0)
        {
            // A saved scheme ID is kept only if it is among the schemes allowed to this user;
            // otherwise the first row is selected.
            if (ds.Tables["DIA_SHEMES"].Select("IDENT = " + DefaultSettings.ActiveDiagramTypeID.ToString()).Length > 0)
            {
                // указанная в администраторе подходит- выбираем её
                searchLookUpEdit1.EditValue = DefaultSettings.ActiveDiagramTypeID;
            }
            else if (ds.Tables["DIA_SHEMES"].Rows.Count > 0)
            {
                // указанной в администраторе нет - выбираем первую
                searchLookUpEdit1.EditValue = ds.Tables["DIA_SHEMES"].Rows[0]["IDENT"];                                        
            }
        }
        else if (ds.Tables["DIA_SHEMES"].Rows.Count > 0)
        {
            // указанной в администраторе нет - выбираем первую
            searchLookUpEdit1.EditValue = ds.Tables["DIA_SHEMES"].Rows[0]["IDENT"];
        }            

        // Cleared only after EditValue is assigned, because assigning it raises EditValueChanged,
        // and drawMachines must return early then: dialogGraph and dgvGraph are not created until
        // below.
        isLoading = false;

        // Перерисовываю всё
        Refresh();

        // Записываю резерв фоновой картинки
        PageImage = PageImage ?? (Image)this.BackgroundImage.Clone();

        // Создаю объект графики для роисоания механизмов
        dialogGraph = Graphics.FromImage(this.BackgroundImage);

        // Создаю объект графики для отображения механизмов
        dgvGraph = this.CreateGraphics();

        // если админ
        if (UserRole.ToLower() == ADMINISTRATOR.ToLower())
        {
            // то показываю кнопку редактора моделей
            simpleButton1.Visible = true;
        }

        // Вывод механизмов
        drawMachines(null, null);
    }

    // Прорисовка механизмов
    private void redrawMachines()
    {
        // Copies the clean background (without cells) over the previous drawing, shifted by the
        // scroll offset so it matches the visible area. For example, ScrollX = 100 draws it at x =
        // -100.
        dialogGraph.DrawImage(PageImage, (-1) * (ScrollX), (-1) * (ScrollY));

        // Прорисовка всех статических механизмов для фона
        foreach (CellPainter m in showedMachines)
        {
            // Cells are painted after the background so they end up on top of it.
            m.Paint(ButtonState.Normal, true);
        }

        dialogGraph.Save();

        // The cells are drawn into BackgroundImage, so the form only shows them after a repaint.
        Invalidate();
    }

    // Зачищаю DGV
    private void cleanDGV()
    {
        for (int i = 0; i < showedMachines.Count; i++)
        {
            // Each cell is reset before the list is emptied.
            showedMachines[i].Reset();
        }
        showedMachines.Clear();

        dialogGraph.DrawImage(PageImage, 0, 0);

        dialogGraph.Save();

        Invalidate();
    }

    // Рисую механизмы
    private void drawMachines(object sender, EventArgs e)
    {
        // Если загрузка, то выход
        if (isLoading)
        {
            // This handler is also wired to EditValueChanged, which fires while UpdateData is
            // still binding the list.
            return;
        }

        // Отдаю фокус подписи
        DiagramLabel.Select();

        if (showedMachines.Count > 0)
        {
            cleanDGV();
        }

        // Если выбрана схема
        if (!NULL.Contains(searchLookUpEdit1.EditValue))
        {
            // Программа запоминает выбранную диаграмму
            DefaultSettings.ActiveDiagramTypeID = Convert.ToInt32(searchLookUpEdit1.EditValue);
        }

        CellPainter m;
        Int32 minExtendTop = 0;
        Int32 minExtednLeft = 0;
        // Only modules whose GetDiagramTypeId equals the selected scheme IDENT become cells.
        foreach (ModuleLauncher mb in DiagramSource.GetNavModules())
        {
            // Если диаграмма выбрана 
            if (!NULL.Contains(searchLookUpEdit1.EditValue) && Convert.ToInt32(searchLookUpEdit1.EditValue) == mb.GetDiagramTypeId())
            {
                // Создание объекта класса механизма
                m = new CellPainter(this, dialogGraph, dgvGraph);

                // Свойства объекта класса механизма
                m.module = mb;
                m.subtitle = mb.GetModuleGuid().Value;
                m.hint = mb.GetDescription();
                m.caption = mb.GetFormTitle().ToUpper();

                // Если есть иконка - использую ее
                if (mb.GetIcon() != null)
                {
                    m.icon = mb.GetIcon();
                }
                else
                    // Иначе дефолтную иконку
                    if (backgroundImageDGV != null)
                {
                    // Each cell gets its own copy of the default icon.
                    m.icon = (Image)backgroundImageDGV.Clone();
                }
                // These are background-image coordinates without scrolling; the hit tests subtract
                // ScrollX and ScrollY.
                m.originX = mb.TileX;    // Позиция - left
                m.originY = mb.TileY;    // Позиция - top
                m.cellWidth = mb.TileWidth;  // Ширина
                m.cellHeight = mb.TileHeight;  // Высота

                m.font = machineFont;

                // A value of -1 keeps the CellPainter default color; any other value is read as a
                // packed ARGB integer.
                if (mb.TileTextColor != -1)
                {
                    m.foreColor = Color.FromArgb(mb.TileTextColor);
                }

                if (mb.TileShadowColor != -1)
                {
                    m.shadowColor = Color.FromArgb(mb.TileShadowColor);
                }

                if (mb.TileNormalBackColor != -1)
                {
                    m.backColor = Color.FromArgb(mb.TileNormalBackColor);
                }

                if (mb.TileActiveBackColor != -1)
                {
                    m.activeBackColor = Color.FromArgb(mb.TileActiveBackColor);
                }

                if (mb.TileNormalBorderColor != -1)
                {
                    m.borderColor = Color.FromArgb(mb.TileNormalBorderColor);
                }

                if (mb.TileActiveBorderColor != -1)
                {
                    m.activeBorderColor = Color.FromArgb(mb.TileActiveBorderColor);
                }

                // Disabled cells are still drawn, but they ignore hover and click.
                m.enabled = mb.isActive;

                // Рисую механизм
                m.SetState(ButtonState.Normal);

                // Добавляю в список отображаемых механизмов
                showedMachines.Add(m);

                // Расчёт минимального смещения 1
                if (mb.TileY + mb.TileHeight > minExtendTop)
                {
                    // Tracks the lowest bottom edge (top + height) among the cells.
                    minExtendTop = mb.TileY + mb.TileHeight;
                }

                // Расчёт минимального смещения 2
                if (mb.TileX + mb.TileWidth > minExtednLeft)
                {
                    // Tracks the rightmost edge (left + width) among the cells.
                    minExtednLeft = mb.TileX + mb.TileWidth;
                }
            }
        }

        // Падение координат StatusBar
        if (minExtendTop > 0)
        {
            // The 1x1 panel is placed 20 px past the furthest cell, so AutoScroll extends the
            // scroll range to cover every cell. For example, a bottom edge of 400 gives Top = 420
            // - 1 = 419.
            minExtendTop = minExtendTop + 20;
            this.panelShoweg.Top = minExtendTop - panelShoweg.Height;
        }

        // Падение координат StatusBar
        if (minExtednLeft > 0)
        {
            minExtednLeft = minExtednLeft + 20;
            this.panelShoweg.Left = minExtednLeft - panelShoweg.Width;
        }

        dialogGraph.Save();

        Invalidate();
    }

    // Обработчик курсора на механизм
    private void Dialog_MouseMove(object sender, MouseEventArgs e)
    {
        // перебираем все объекты-механизмы
        foreach (CellPainter m in showedMachines)
        {
            // Если текущие координаты курсора мыши попадают в координаты рисования механизма
            if (e.X >= m.originX - ScrollX && e.X <= (m.originX - ScrollX) + m.cellWidth &&
                e.Y >= m.originY - ScrollY && e.Y <= (m.originY - ScrollY) + m.cellHeight)
            {
                // The first cell under the cursor ends the loop, whether it is enabled or not.
                if (!m.enabled)
                {
                    // если механизм неактивен
                    return;
                }
                else
                {
                    // если механизм активен
                    m.SetState(ButtonState.Hover);
                    return;
                }
            }

            // Если не попали - очищаем картинку
            m.SetState(ButtonState.Normal);
        }
    }

    // Обработчик курсора на механизм с кликом
    private void Dialog_MouseClick(object sender, MouseEventArgs e)
    {            
        // перебираем все механизмы
        foreach (CellPainter m in showedMachines)
        {                
            // Проверка - мы в рамках картинки текущего механизма m?
            if (e.X >= m.originX - ScrollX && e.X <= (m.originX - ScrollX) + m.cellWidth &&
                e.Y >= m.originY - ScrollY && e.Y <= (m.originY - ScrollY) + m.cellHeight)
            {
                // Only the first matching cell in list order reacts; a click on a disabled cell
                // does nothing.
                if (!m.enabled)
                {
                    // Если механизм неактивен
                    return;
                }

                // Открываю модуль механизма
                m.module.OnItemClick(DiagramSource, null);
                return;
            }
        }
    }

    // Кнопка редактора моделей
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        DiagramEditorForm modelDia = new DiagramEditorForm();

        modelDia.Conn = Conn;
        modelDia.Document = DiagramSource;
        // The editor gets the clean copy of the background, without cells drawn on it.
        modelDia.BackgroundImage = PageImage;
        modelDia.CaptionFont = machineFont;

        modelDia.ShowDialog();

        // Cells are rebuilt only when the editor reports a database change.
        if (modelDia.IsDBChanged)
        {
            // Прорисовка механизмов моя
            drawMachines(null, null); 
        }

        // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
        modelDia.Dispose();
    }

    // Кнопка обновления
    private void simpleButton2_Click(object sender, EventArgs e)
    {
        DiagramSource.OnUpdateItemClick(null, null);
    }

    // Скроллинги
    private void Dialog_Scroll(object sender, ScrollEventArgs e)
    {
        // Each Scroll event only records the offset and counts itself; redrawing waits for the
        // timer.
        if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
        {
            ScrollY = e.NewValue;
        }
        if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
        {
            ScrollX = e.NewValue;
        }

        // Инкремант таймера
        scrollTickCount++;

        // Запуск таймера
        if (!timerAction.Enabled)
        {
            timerAction.Start();
        }
    }

    // Скроллинги
    private void Dialog_Paint(object sender, PaintEventArgs p)
    {
        // Paint-time values keep ScrollX and ScrollY in step with the scrollbars even when no
        // Scroll event reported the change.
        if (ScrollY != this.VerticalScroll.Value || ScrollX != this.HorizontalScroll.Value)
        {
            ScrollY = this.VerticalScroll.Value;
            ScrollX = this.HorizontalScroll.Value;

            // Инкремант таймера
            scrollTickCount++;

            // Запуск таймера
            if (!timerAction.Enabled)
            {
                timerAction.Start();
            }
        }
    }

    // Скроллинги
    private void timerAction_Tick(object sender, EventArgs e)
    {
        // Если не изменилось число - то отключаем я
        if (scrollStartTickCount < scrollTickCount)
        {
            // New scroll events since the last tick restart the wait.
            scrollCount = 0;

            scrollStartTickCount = scrollTickCount;
        }
        else
        {
            scrollCount++;

            // One tick without new scroll events is enough. With the default 100 ms interval, the
            // redraw comes roughly 100 to 200 ms after the last scroll.
            if (scrollCount >= 1)
            {
                timerAction.Stop();

                // The counters are zeroed so the next burst of scrolling starts counting from the
                // beginning.
                scrollTickCount = 0;
                scrollStartTickCount = 0;
                scrollCount = 0;

                // Прорисовка механизмов
                redrawMachines();
            }
        }
    }

    // Открываю папку руководств пользователя
    public void OpenUserManuals()
    {
        string folder = Application.StartupPath + "/user";

        if (!Directory.Exists(folder))
        {
            MessageBox.Show("Руководства пользователя не найдены");
            return;
        }

        ProcessWaitDialog viewer = new ProcessWaitDialog();
        viewer.ProcessPath = folder;
        viewer.ProcessName = "USER MANUALS";
        viewer.ShowDialog();
        viewer.Dispose();
    }
}
