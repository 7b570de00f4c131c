/*
 * Loads a plugin assembly from a file path on demand and opens its forms, either as a reusable
 * owned window or as one-off modal dialogs. The launcher holds the module's metadata (paths,
 * names, captions, GUID) set through paired getters and setters, plus public tile fields. Every
 * entry point first checks pluginType and, if it is null, runs LoadModule, which loads the
 * assembly, resolves the plugin type and builds a ResourceManager. Each opened plugin gets the
 * static SharedConnection and permission setup from the base name before it is shown.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using PluginInterface;

public sealed class ModuleLauncher
{
	/// <summary>
	/// Static, so one connection is shared by every launcher and handed to each plugin it creates.
	/// </summary>
	public static SqlConnection SharedConnection;

	private int diagramTypeId = -1;

	public Assembly PluginAssembly;

	public AssemblyName PluginAssemblyName;

	private Type pluginType;

	private XtraForm parentForm;

	private GuidAttribute moduleGuid;

	private string moduleKey;

	public FormPlugin plugin;

	private string assemblyPath;

	private UserControl userControl;

	private Image icon;

	private string baseName;

	private string formTitle;

	private string description;

	private string category;

	private string menuCaption;

	private string menuGroup;

	public bool isActive;

	/// <summary>
	/// Tile geometry and color values, each starting at -1 and public for direct assignment.
	/// </summary>
	public int TileX = -1;

	public int TileY = -1;

	public int TileWidth = -1;

	public int TileHeight = -1;

	public int TileTextColor = -1;

	public int TileShadowColor = -1;

	public int TileNormalBackColor = -1;

	public int TileActiveBackColor = -1;

	public int TileNormalBorderColor = -1;

	public int TileActiveBorderColor = -1;

	public ResourceManager Resources;

	public XtraForm GetParentForm()
	{
		return parentForm;
	}

	public void SetParentForm(XtraForm xtraForm)
	{
		parentForm = xtraForm;
	}

	public GuidAttribute GetModuleGuid()
	{
		return moduleGuid;
	}

	public void SetModuleGuid(GuidAttribute guidAttribute)
	{
		moduleGuid = guidAttribute;
	}

	public string GetModuleKey()
	{
		return moduleKey;
	}

	public void SetModuleKey(string str)
	{
		moduleKey = str;
	}

	public FormPlugin GetPlugin()
	{
		return plugin;
	}

	public void SetPlugin(FormPlugin formPlugin)
	{
		plugin = formPlugin;
	}

	public string GetAssemblyPath()
	{
		return assemblyPath;
	}

	public void SetAssemblyPath(string str)
	{
		assemblyPath = str;
	}

	public UserControl GetUserControl()
	{
		return userControl;
	}

	public void SetUserControl(UserControl control)
	{
		userControl = control;
	}

	public Image GetIcon()
	{
		return icon;
	}

	public void SetIcon(Image image)
	{
		icon = image;
	}

	public string GetBaseName()
	{
		return baseName;
	}

	public void SetBaseName(string str)
	{
		baseName = str;
	}

	public string GetFormTitle()
	{
		return formTitle;
	}

	public void SetFormTitle(string str)
	{
		formTitle = str;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string str)
	{
		description = str;
	}

	public string GetCategory()
	{
		return category;
	}

	public void SetCategory(string str)
	{
		category = str;
	}

	public string GetMenuCaption()
	{
		return menuCaption;
	}

	public void SetMenuCaption(string str)
	{
		menuCaption = str;
	}

	public string GetMenuGroup()
	{
		return menuGroup;
	}

	public void SetMenuGroup(string str)
	{
		menuGroup = str;
	}

	public int GetDiagramTypeId()
	{
		return diagramTypeId;
	}

	public void SetDiagramTypeId(int i)
	{
		diagramTypeId = i;
	}

	/// <summary>
	/// Runs the load steps without checking prior state; within this class it is only called while
	/// pluginType is null.
	/// </summary>
	public Common_Output EnsureModuleLoaded()
	{
		return LoadModule();
	}

	private Common_Output LoadModule()
	{
		// Starts as succeeded; each step below that throws flips it to false, sets msg and returns
		// at once, so later steps never run after a failure.
		Common_Output common_Output = new Common_Output();
		common_Output.is_succeeded = true;
		try
		{
			// LoadFile loads the assembly at exactly this path; the result feeds the type lookup
			// and the resource manager below.
			PluginAssembly = Assembly.LoadFile(GetAssemblyPath());
		}
		catch (Exception ex)
		{
			common_Output.is_succeeded = false;
			common_Output.msg = CallerStackProbe.oz(-1145350561) + GetBaseName() + CallerStackProbe.oz(-1145350636) + GetAssemblyPath() + CallerStackProbe.oz(-1145351697) + ex.Message;
			return common_Output;
		}
		PluginAssemblyName = PluginAssembly.GetName();
		try
		{
			// Assembly.GetType returns null rather than throwing when the name is not found, so
			// this step can leave pluginType null while the output still reports success.
			pluginType = PluginAssembly.GetType(GetBaseName() + CallerStackProbe.oz(-1145351687));
		}
		catch (Exception ex2)
		{
			common_Output.is_succeeded = false;
			common_Output.msg = CallerStackProbe.oz(-1145351692) + GetBaseName() + CallerStackProbe.oz(-1145361016) + ex2.Message;
			return common_Output;
		}
		try
		{
			// Resources are looked up in the plugin assembly under a name derived from the base
			// name.
			Resources = new ResourceManager(GetBaseName() + CallerStackProbe.oz(-1145351779), PluginAssembly);
		}
		catch (Exception ex3)
		{
			common_Output.is_succeeded = false;
			common_Output.msg = CallerStackProbe.oz(-1145351815) + GetBaseName() + CallerStackProbe.oz(-1145361016) + ex3.Message;
			return common_Output;
		}
		return common_Output;
	}

	public void OnNavBarLinkClick(object sender, NavBarLinkEventArgs e)
	{
		ShowModule();
	}

	public void OnItemClick(object sender, ItemClickEventArgs e)
	{
		ShowModule();
	}

	/// <summary>
	/// Shows the module as a modeless window owned by the parent form, reusing a live instance
	/// where possible.
	/// </summary>
	private void ShowModule()
	{
		if (pluginType == null)
		{
			Common_Output common_Output = EnsureModuleLoaded();
			if (!common_Output.is_succeeded)
			{
				if (common_Output.msg != string.Empty)
				{
					MessageBox.Show(GetParentForm(), common_Output.msg);
				}
				return;
			}
			// Covers a successful load whose type lookup found nothing; returns without showing
			// anything.
			if (pluginType == null)
			{
				return;
			}
		}
		FormPlugin formPlugin = GetPlugin();
		// A fresh instance is created when none exists or the previous one was disposed after
		// closing; otherwise the open window is reused and brought forward.
		SetPlugin((formPlugin == null) ? ((FormPlugin)Activator.CreateInstance(pluginType)) : (formPlugin.IsDisposed ? ((FormPlugin)Activator.CreateInstance(pluginType)) : GetPlugin()));
		GetPlugin().Text = GetFormTitle();
		GetPlugin().Conn = SharedConnection;
		GetPlugin().ModuleGUID = GetModuleGuid();
		GetPlugin().SetPermissionVars(GetBaseName());
		// Removing before adding keeps SetBusy attached once when the same instance is shown
		// again. The cast requires the parent form to be a MainForm.
		GetPlugin().BlockWarningLoad -= ((MainForm)parentForm).SetBusy;
		GetPlugin().BlockWarningLoad += ((MainForm)parentForm).SetBusy;
		GetPlugin().Show(GetParentForm());
		GetPlugin().Activate();
	}

	public ModuleResult RunModuleDialog(object sender, object[] args)
	{
		return RunModuleDialogCore(sender, args);
	}

	/// <summary>
	/// Always creates a new plugin instance, shows it modally and disposes it afterwards.
	/// </summary>
	private ModuleResult RunModuleDialogCore(object sender, object[] args)
	{
		if (pluginType == null)
		{
			Common_Output common_Output = EnsureModuleLoaded();
			if (!common_Output.is_succeeded)
			{
				if (common_Output.msg != string.Empty)
				{
					MessageBox.Show(GetParentForm(), common_Output.msg);
				}
				return new ModuleResult(ModuleResultType.CLOSE);
			}
			if (pluginType == null)
			{
				return new ModuleResult(ModuleResultType.CLOSE);
			}
		}
		SetPlugin((FormPlugin)Activator.CreateInstance(pluginType));
		GetPlugin().Text = GetFormTitle();
		GetPlugin().Conn = SharedConnection;
		GetPlugin().ModuleGUID = GetModuleGuid();
		GetPlugin().SetPermissionVars(GetBaseName());
		ModuleResult result = GetPlugin().ShowDialog(sender, args);
		GetPlugin().Dispose();
		// Clearing the field means a later ShowModule creates a new instance instead of touching
		// the disposed one.
		SetPlugin(null);
		return result;
	}

	public ModuleResult RunModuleDialogByName(object sender, string formName, object[] args)
	{
		return RunModuleDialogByNameCore(sender, formName, args);
	}

	/// <summary>
	/// Opens any form type in the plugin assembly by name, still requiring the plugin type to load
	/// first.
	/// </summary>
	private ModuleResult RunModuleDialogByNameCore(object sender, string formName, object[] args)
	{
		if (pluginType == null)
		{
			Common_Output common_Output = EnsureModuleLoaded();
			if (!common_Output.is_succeeded)
			{
				if (common_Output.msg != string.Empty)
				{
					MessageBox.Show(GetParentForm(), common_Output.msg);
				}
				return new ModuleResult(ModuleResultType.CLOSE);
			}
			if (pluginType == null)
			{
				return new ModuleResult(ModuleResultType.CLOSE);
			}
		}
		Type[] types = PluginAssembly.GetTypes();
		foreach (Type type in types)
		{
			// Compares simple type names case-insensitively, so "OrderForm" matches a type named
			// orderform in any namespace; the first match in GetTypes order wins.
			if (!(type.Name.ToLower() == formName.ToLower()))
			{
				continue;
			}
			plugin = (FormPlugin)Activator.CreateInstance(type);
			plugin.Conn = SharedConnection;
			plugin.SetPermissionVars(GetBaseName());
			// The arguments are both stored on paramList and passed to ShowDialog. This path sets
			// the connection, permissions and parameters but not Text or ModuleGUID.
			plugin.paramList = args;
			ModuleResult result = plugin.ShowDialog(sender, args);
			plugin.Dispose();
			plugin = null;
			return result;
		}
		// No type with that name yields a CLOSE result and no dialog.
		return new ModuleResult(ModuleResultType.CLOSE);
	}

	public ModuleResult RunModuleDialogByNameWithParent(object sender, string formName, XtraForm parent, object[] args)
	{
		return RunModuleDialogByNameWithParentCore(sender, formName, parent, args);
	}

	/// <summary>
	/// Same lookup and modal flow as RunModuleDialogByNameCore, with the caller's form also
	/// recorded on the plugin.
	/// </summary>
	private ModuleResult RunModuleDialogByNameWithParentCore(object sender, string formName, XtraForm parent, object[] args)
	{
		if (pluginType == null)
		{
			Common_Output common_Output = EnsureModuleLoaded();
			if (!common_Output.is_succeeded)
			{
				if (common_Output.msg != string.Empty)
				{
					MessageBox.Show(GetParentForm(), common_Output.msg);
				}
				return new ModuleResult(ModuleResultType.CLOSE);
			}
			if (pluginType == null)
			{
				return new ModuleResult(ModuleResultType.CLOSE);
			}
		}
		Type[] types = PluginAssembly.GetTypes();
		foreach (Type type in types)
		{
			if (!(type.Name.ToLower() == formName.ToLower()))
			{
				continue;
			}
			plugin = (FormPlugin)Activator.CreateInstance(type);
			plugin.Conn = SharedConnection;
			plugin.SetPermissionVars(GetBaseName());
			plugin.paramList = args;
			// Sets _parent_form from the parent argument, which is separate from the parentForm
			// held by this launcher.
			plugin._parent_form = parent;
			ModuleResult result = plugin.ShowDialog(sender, args);
			plugin.Dispose();
			plugin = null;
			return result;
		}
		return new ModuleResult(ModuleResultType.CLOSE);
	}
}
