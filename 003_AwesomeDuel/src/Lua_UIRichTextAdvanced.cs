/// <summary>
/// Exposes the UIRichTextAdvanced widget to Lua through SLua, as static wrappers that each take the
/// Lua state pointer and work on its stack. Method and setter wrappers read the receiver from stack
/// slot 1 with checkSelf, read any further arguments from slots 2 onward, call the matching
/// instance member, push any result, and return how many values they pushed. Every wrapper catches
/// exceptions and raises them as Lua errors. reg must run once per Lua state to build the type
/// table from these wrappers and attach the constructor and the UIWidget parent type.
/// </summary>
public class Lua_UIRichTextAdvanced : SLua.LuaObject {
	public Lua_UIRichTextAdvanced() {
	}
	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a LuaCSFunction
	/// callback, which Mono AOT and IL2CPP builds require for methods that native code calls back
	/// into.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// Creates the object directly with new. The object is then pushed as the single
			// result, so a Lua call of the type table yields one value.
			UIRichTextAdvanced o = new UIRichTextAdvanced();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Passes the full exception text, including the stack trace that Exception.ToString
			// adds, to Lua as an error. The return 0 after it means no results are pushed.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsScrollToTopAndBottom(System.IntPtr l) {
		try {
			// Slot 1 holds the receiver of a colon call. If that object is not a
			// UIRichTextAdvanced, the cast throws, and the catch below turns the failure into a
			// Lua error instead of letting it escape into native code.
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			// The argument is read from slot 2 because slot 1 is taken by self. For example,
			// obj:IsScrollToTopAndBottom(true) leaves true at index 2, and a non-boolean there
			// makes checkType fail.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Boolean ret=self.IsScrollToTopAndBottom(a1);
			SLua.LuaObject.pushValue(l,ret);
			// Returning 1 tells Lua that exactly one value, the boolean pushed just above, is the
			// call's result.
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int MarkAsChanged(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			self.MarkAsChanged();
			// MarkAsChanged returns void, so nothing is pushed. Returning 0 makes the Lua call
			// yield no values.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Clear(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			self.Clear();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsVisable(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// IsVisable keeps the widget's own spelling. Lua code must call it by this exact name,
			// because that is the name it is registered under in reg.
			RichTextFormat.TextSymbolInfo a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Boolean ret=self.IsVisable(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Draw(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			self.Draw();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ApplyContentInfo(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			RichTextFormat.TextContentInfo a1;
			// The three arguments are read from slots 2, 3 and 4 in the same order as the
			// parameters of ApplyContentInfo. Swapping the two boolean reads would silently swap
			// their meaning, because both have the same type and neither read would fail.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Boolean a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Boolean a3;
			SLua.LuaObject.checkType(l,4,out a3);
			self.ApplyContentInfo(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveTextContentInfo(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			RichTextFormat.TextContentInfo a1;
			// The content info is read back from slot 2. A value that ApplyString returned to Lua
			// has this same type, so Lua can hand it straight back here.
			SLua.LuaObject.checkType(l,2,out a1);
			self.RemoveTextContentInfo(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ApplyString(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Boolean a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Boolean a3;
			SLua.LuaObject.checkType(l,4,out a3);
			// ApplyString takes the same string, bool, bool argument shape as ApplyContentInfo,
			// with the string at slot 2. The TextContentInfo it builds is pushed to Lua as the one
			// result.
			RichTextFormat.TextContentInfo ret=self.ApplyString(a1,a2,a3);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ScrollToTop(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// ScrollToTop and ScrollToBottom share one shape: a single boolean at slot 2, no
			// result and a return of 0.
			self.ScrollToTop(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ScrollToBottom(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.ScrollToBottom(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_content(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// Property getters read only the receiver at slot 1 and push the current value, so on
			// the Lua side they cover plain reads such as obj.content.
			SLua.LuaObject.pushValue(l,self.content);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_content(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			RichTextFormat.TextRootInfo v;
			// Setters receive the assigned value at slot 2. For obj.content = x, x arrives there,
			// and checkType must convert it to TextRootInfo before the assignment runs.
			SLua.LuaObject.checkType(l,2,out v);
			self.content=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_spriteSizeScale(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.spriteSizeScale);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_spriteSizeScale(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			// The Lua number is converted to System.Single before it is stored, so the stored
			// value carries float precision.
			self.spriteSizeScale=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CustomSizeScale(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.CustomSizeScale);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CustomSizeScale(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.CustomSizeScale=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_extendSymbolDatas(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.extendSymbolDatas);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_extendSymbolDatas(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// The whole array is read from slot 2 and assigned as one value. Lua assigns the
			// property as a whole here; no element-by-element setter is shown in this binding.
			BaseTextRichSymbolData[] v;
			SLua.LuaObject.checkType(l,2,out v);
			self.extendSymbolDatas=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LabelPool(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LabelPool);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LabelPool(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// LabelPool, SpritePool and TexturePool all share the GameObjectPool type. Assigning
			// the wrong pool object to one of them passes the type check unnoticed.
			GameObjectPool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LabelPool=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SpritePool(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.SpritePool);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SpritePool(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			GameObjectPool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.SpritePool=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_TexturePool(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TexturePool);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_TexturePool(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			GameObjectPool v;
			SLua.LuaObject.checkType(l,2,out v);
			self.TexturePool=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_labelTemp(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.labelTemp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_labelTemp(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// The value at slot 2 must convert to UILabel, and bg below must convert to UIWidget.
			// A component of another type fails the check and becomes a Lua error.
			UILabel v;
			SLua.LuaObject.checkType(l,2,out v);
			self.labelTemp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_bg(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.bg);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bg(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			UIWidget v;
			SLua.LuaObject.checkType(l,2,out v);
			self.bg=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CutType(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// Enums cross into Lua as their integer value through pushEnum, so Lua code compares
			// CutType against numbers, not names.
			SLua.LuaObject.pushEnum(l,(int)self.CutType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CutType(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			RichTextFormat.MaxLineCutType v;
			// checkEnum turns the integer at slot 2 back into MaxLineCutType. The shown code does
			// not check it against the defined members of the enum.
			SLua.LuaObject.checkEnum(l,2,out v);
			self.CutType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_maxLine(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.maxLine);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_maxLine(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// maxLine is read as Int32, so the Lua number is converted to a 32-bit integer before
			// being stored.
			SLua.LuaObject.checkType(l,2,out v);
			self.maxLine=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_storageText(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.storageText);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_storageText(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			// storageText is a plain boolean property. Any effect of setting it happens inside the
			// widget, not in this wrapper.
			self.storageText=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_text(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.text);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_text(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			// text is assigned directly from the string at slot 2, while ApplyString is a separate
			// call that takes two booleans and returns a content info. Lua code can reach both
			// paths.
			self.text=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_atlas(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.atlas);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_atlas(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			UIAtlas v;
			SLua.LuaObject.checkType(l,2,out v);
			self.atlas=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_overflowMethod(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			// overflowMethod crosses into Lua the same way as CutType: it is pushed as an int and
			// read back with checkEnum into RichTextFormat.Overflow.
			SLua.LuaObject.pushEnum(l,(int)self.overflowMethod);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_overflowMethod(System.IntPtr l) {
		try {
			UIRichTextAdvanced self=(UIRichTextAdvanced)SLua.LuaObject.checkSelf(l);
			RichTextFormat.Overflow v;
			SLua.LuaObject.checkEnum(l,2,out v);
			self.overflowMethod=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration must run in this order. getTypeTable opens the table that the following
	/// addMember calls fill, and createTypeMetatable must come last so the finished table is closed
	/// off with the constructor and parent type.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"UIRichTextAdvanced");
		// The plain methods are added without an explicit name string, so each is exposed to Lua
		// under the name of its wrapper. Renaming a wrapper therefore changes the name Lua code
		// must call.
		SLua.LuaObject.addMember(l,IsScrollToTopAndBottom);
		SLua.LuaObject.addMember(l,MarkAsChanged);
		SLua.LuaObject.addMember(l,Clear);
		SLua.LuaObject.addMember(l,IsVisable);
		SLua.LuaObject.addMember(l,Draw);
		SLua.LuaObject.addMember(l,ApplyContentInfo);
		SLua.LuaObject.addMember(l,RemoveTextContentInfo);
		SLua.LuaObject.addMember(l,ApplyString);
		SLua.LuaObject.addMember(l,ScrollToTop);
		SLua.LuaObject.addMember(l,ScrollToBottom);
		// Each property entry gives the Lua name, a getter, a setter and true, which marks it as
		// an instance member read through an object rather than through the type table.
		SLua.LuaObject.addMember(l,"content",get_content,set_content,true);
		SLua.LuaObject.addMember(l,"spriteSizeScale",get_spriteSizeScale,set_spriteSizeScale,true);
		SLua.LuaObject.addMember(l,"CustomSizeScale",get_CustomSizeScale,set_CustomSizeScale,true);
		SLua.LuaObject.addMember(l,"extendSymbolDatas",get_extendSymbolDatas,set_extendSymbolDatas,true);
		SLua.LuaObject.addMember(l,"LabelPool",get_LabelPool,set_LabelPool,true);
		SLua.LuaObject.addMember(l,"SpritePool",get_SpritePool,set_SpritePool,true);
		SLua.LuaObject.addMember(l,"TexturePool",get_TexturePool,set_TexturePool,true);
		SLua.LuaObject.addMember(l,"labelTemp",get_labelTemp,set_labelTemp,true);
		SLua.LuaObject.addMember(l,"bg",get_bg,set_bg,true);
		// CutType and overflowMethod are registered like the other properties. The enum conversion
		// is done only by their getter and setter wrappers.
		SLua.LuaObject.addMember(l,"CutType",get_CutType,set_CutType,true);
		SLua.LuaObject.addMember(l,"maxLine",get_maxLine,set_maxLine,true);
		SLua.LuaObject.addMember(l,"storageText",get_storageText,set_storageText,true);
		SLua.LuaObject.addMember(l,"text",get_text,set_text,true);
		SLua.LuaObject.addMember(l,"atlas",get_atlas,set_atlas,true);
		SLua.LuaObject.addMember(l,"overflowMethod",get_overflowMethod,set_overflowMethod,true);
		// constructor becomes the function Lua calls to create a UIRichTextAdvanced. Passing
		// typeof(UIWidget) as the parent type lets lookups for members not added above fall
		// through to the UIWidget binding.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(UIRichTextAdvanced),typeof(UIWidget));
	}
}
