/*
 * Drives the GUI_ widget scripts through Host.Step, which runs their GUI drawing. It then checks
 * what Host.Drawn recorded, what Host.Log printed, and the widgets' content or private state.
 * Clicks and typing are queued with Host.Click and Host.Type before the step that consumes them.
 * The expected coordinates bear out an 800 × 600 screen.
 */
using UnityEngine;
using Xunit;

public class GuiTests : SceneTest
{
	/// <summary>
	/// Each row gives a snap mode and the expected top-left corner of a 100 × 50 rect at offset
	/// (10, 20). Right gives 800 − 100 + 10 = 710 and Bottom gives 600 − 50 + 20 = 570. Center
	/// gives 350 + 10 = 360 and Middle gives 275 + 20 = 295.
	/// </summary>
	[Theory]
	[InlineData(SnapHorizon.Left, SnapVertical.Top, 10, 20)]
	[InlineData(SnapHorizon.Right, SnapVertical.Bottom, 710, 570)]
	[InlineData(SnapHorizon.Center, SnapVertical.Middle, 360, 295)]
	public void BaseSnapsItsRectAgainstTheScreen(SnapHorizon horizon, SnapVertical vertical, float x, float y)
	{
		GUI_Base widget = Add<GUI_Base>();
		widget.ItemRect = new Rect(10, 20, 100, 50);
		widget.snapHorizon = horizon;
		widget.snapVertical = vertical;
		Rect rect = widget.getRect();
		Assert.Equal((x, y, 100f, 50f), (rect.x, rect.y, rect.width, rect.height));
	}

	[Fact]
	public void LabelIsDrawnWhileVisibleAndHideAndShowSwitchIt()
	{
		GUI_Label label = Add<GUI_Label>();
		label.content = new GUIContent("Score");
		Host.Step();
		Assert.True(Drawn("Score"));
		// hide and show take effect from the next Step, when drawing runs again.
		label.hide();
		Host.Step();
		Assert.False(Drawn("Score"));
		label.show();
		Host.Step();
		Assert.True(Drawn("Score"));
	}

	[Fact]
	public void BoxAndImageDrawInTheSnappedRect()
	{
		GUI_Box box = Add<GUI_Box>();
		box.content = new GUIContent("Panel");
		box.snapHorizon = SnapHorizon.Right;
		GUI_Image image = Add<GUI_Image>();
		image.content = new Texture { name = "logo" };
		image.snapVertical = SnapVertical.Bottom;
		image.alpha = 0.5f;
		Host.Step();
		// ItemRect is left at its default here. Right snapping puts the box at x 700 and Bottom
		// puts the image at y 550, so the default is 100 × 50 at the origin.
		Assert.Contains(("Box", new Rect(700, 0, 100, 50), "Panel"), Host.Drawn);
		Assert.Contains(("DrawTexture", new Rect(0, 550, 100, 50), "logo"), Host.Drawn);
		// The image's alpha must still be on GUI.color after drawing.
		Assert.Equal(0.5f, GUI.color.a);
	}

	[Fact]
	public void ButtonPrintsPressedWhenClicked()
	{
		Add<GUI_Button>().content = new GUIContent("Go");
		Host.Step();
		Click("Go");
		// Click draws the GUI, clicks and steps, so the button's print appears in Host.Log.
		Assert.Equal(new[] { "pressed" }, Host.Log);
	}

	[Fact]
	public void TextFieldKeepsTypedTextCutAtItemMaxChar()
	{
		GUI_TextField field = Add<GUI_TextField>();
		field.ItemMaxChar = 5;
		// A click at (10, 10) lands inside the field's default rect and focuses it. The eleven
		// typed characters are then cut to ItemMaxChar 5.
		Host.Click(10, 10);
		Host.Type("hello world");
		Host.Step();
		Assert.Equal("hello", field.content);
	}

	[Fact]
	public void PasswordFieldKeepsTypedTextMaskedAndCut()
	{
		GUI_PasswordField field = Add<GUI_PasswordField>();
		field.ItemMaxChar = 4;
		Host.Click(10, 10);
		Host.Type("secret");
		Host.Step(1f / 60, 2);
		// The kept text is cut to 4 characters and drawn as four asterisks.
		Assert.Equal("secr", field.content);
		Assert.True(Drawn("****"));
	}

	[Fact]
	public void TextFieldsStayEmptyWithNoTyping()
	{
		GUI_TextField field = Add<GUI_TextField>();
		GUI_PasswordField password = Add<GUI_PasswordField>();
		password.snapVertical = SnapVertical.Bottom;
		Host.Click(10, 10);
		Host.Step();
		// The click at y 590 lands in the bottom-snapped password field. With no typing, both
		// contents stay empty strings rather than null.
		Host.Click(10, 590);
		Host.Step();
		Assert.Equal(("", ""), (field.content, password.content));
	}

	[Fact]
	public void TextAreaKeepsTypedText()
	{
		GUI_TextArea area = Add<GUI_TextArea>();
		Host.Click(10, 10);
		Host.Type("a long note");
		Host.Step();
		Assert.Equal("a long note", area.content);
	}

	[Fact]
	public void ToggleFlipsOnEachClick()
	{
		GUI_Toggle toggle = Add<GUI_Toggle>();
		Host.Click(10, 10);
		Host.Step();
		// value is private, so it is read by reflection. Each click flips it.
		Assert.True((bool)Private(toggle, "value"));
		Host.Click(10, 10);
		Host.Step();
		Assert.False((bool)Private(toggle, "value"));
	}

	[Fact]
	public void ToolBarSelectsTheClickedButtonAndPrintsItsIndex()
	{
		GUI_ToolBar bar = Add<GUI_ToolBar>();
		bar.content = new GUIContent[] { new GUIContent("A"), new GUIContent("B"), new GUIContent("C") };
		bar.ItemRect = new Rect(0, 0, 300, 30);
		// Three buttons share a 300-wide bar at 100 each, so x 250 falls in the third, index 2,
		// which is also printed.
		Host.Click(250, 10);
		Host.Step();
		Assert.Equal(2, (int)Private(bar, "selectedToolBar"));
		Assert.Equal(new[] { "2" }, Host.Log);
	}

	[Fact]
	public void SelectionGridSelectsTheClickedCellByRows()
	{
		GUI_SelectionGrid grid = Add<GUI_SelectionGrid>();
		grid.content = new GUIContent[] { new GUIContent("1"), new GUIContent("2"), new GUIContent("3"), new GUIContent("4") };
		grid.elementsInRow = 2;
		grid.ItemRect = new Rect(0, 0, 200, 100);
		// Two cells per row in a 200 × 100 grid give 100 × 50 cells. (50, 75) is column 0 of row
		// 1, index 1 × 2 + 0 = 2.
		Host.Click(50, 75);
		Host.Step();
		Assert.Equal(2, (int)Private(grid, "selectedIndex"));
	}

	class FilledWindow : GUI_Window
	{
		/// <summary>
		/// Prints each window's id so the fill order can be checked.
		/// </summary>
		public override void fillWindow(int winId) => print("fill " + winId);
	}

	[Fact]
	public void WindowsOnOneObjectGetIdsFromOneAndAreFilled()
	{
		GameObject panel = new GameObject("Panel");
		panel.AddComponent<FilledWindow>().content = new GUIContent("First");
		panel.AddComponent<FilledWindow>().content = new GUIContent("Second");
		Host.Step();
		Assert.True(Drawn("First") && Drawn("Second"));
		// Two windows on one object must be numbered 1 and 2, in the order the components were
		// added.
		Assert.Equal(new[] { "fill 1", "fill 2" }, Host.Log);
	}
}
