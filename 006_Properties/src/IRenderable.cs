/*
 * Declares two small contracts, one for reading and refreshing a renderable item and one for
 * initializing an item.
 */
using PluginInterface;
using System.Data.SqlTypes;
using System.Windows.Forms;

internal interface IRenderable {
	bool	IsActive();
	object	GetValue();
	void	Refresh();
}
internal interface IInitializable {
	void Initialize();
}
