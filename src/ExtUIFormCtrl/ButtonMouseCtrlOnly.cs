/*
 * A button that claims Tab, Enter, Escape and the arrow keys as input keys, with modifier bits
 * masked off.
 */
namespace ExtUIFormCtrl;
public class ButtonMouseCtrlOnly : Button {
	protected override bool IsInputKey(Keys keyData) {
		switch (keyData & Keys.KeyCode) {
			case Keys.Tab:
			case Keys.Enter:
			case Keys.Escape:
			case Keys.Left:
			case Keys.Up:
			case Keys.Right:
			case Keys.Down:
				return true;
			default:
				return base.IsInputKey(keyData);
		}
	}
}
