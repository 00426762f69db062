/*
 * Shows a list of image URLs as a paged carousel in a UIWrapContentEx, one image per centred item,
 * with left and right buttons and an "n/total" page label. InitData stores the ImageData and
 * raises dataChanged. The next Update resets the wrap to the URL count, centres the item whose URL
 * equals currentImageUrl, and refreshes the label. Item rendering, button clicks and centring
 * events all read the same wrap state, so the label and the button visibility follow whichever
 * item is centred.
 */
using System;
using RALSAVO;
using UnityEngine;

public class SeeBigImagePanel : BaseDialogPanel
{
	public UIWrapContentEx wrap;
	public UIButton leftBtn;
	public UIButton RightBtn;
	public UILabel PageCountLabel;
	private MessageBoxManager.ImageData imageData;
	/// <summary>
	/// Starts true, so the first Update rebuilds the wrap; that Update reads imageData, so InitData
	/// must have run before it.
	/// </summary>
	private bool dataChanged = true;

	private void Start()
	{
		wrap.onInitializeItem += new UIWrapContentEx.OnInitializeItem(RenderHandler);
		EventDelegate.Add(leftBtn.onClick, delegate()
		{
			this.wrap.MoveToCenter(this.wrap.CenterIndex - 1, true);
		});
		EventDelegate.Add(RightBtn.onClick, delegate()
		{
			this.wrap.MoveToCenter(this.wrap.CenterIndex + 1, true);
		});
		wrap.onChildCenter += new UIWrapContentEx.OnChildCenter(this.OnWrapCenterHandler);
	}

	private void OnWrapCenterHandler(int index)
	{
		this.UpdatePageLabel();
	}

	private void UpdatePageLabel()
	{
		// CenterIndex is zero-based, so with 3 images and the second one centred the label reads
		// "2/3". The left button hides at index 0 and the right button at index itemCount - 1.
		this.PageCountLabel.text = string.Format("{0}/{1}", this.wrap.CenterIndex + 1, this.wrap.itemCount);
		if (this.wrap.CenterIndex <= 0)
		{
			Utility.Hide(this.leftBtn.gameObject);
		}
		else
		{
			Utility.Show(this.leftBtn.gameObject, true);
		}
		if (this.wrap.CenterIndex >= this.wrap.itemCount - 1)
		{
			Utility.Hide(this.RightBtn.gameObject);
		}
		else
		{
			Utility.Show(this.RightBtn.gameObject, true);
		}
	}

	private void RenderHandler(GameObject go, int realIndex, int rowIndex)
	{
		if (this.imageData == null)
		{
			return;
		}
		// The wrap can ask for indices outside the URL list; those items are left untouched.
		if (realIndex < 0 || realIndex >= this.imageData.imageUrls.Count)
		{
			return;
		}
		UITexture componentInChildrenByName = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Texture");
		this.LoadImage(componentInChildrenByName, realIndex);
	}

	private void LoadImage(UITexture texture, int index)
	{
		string url = this.imageData.imageUrls[index];
		// With hasId, imageIds is read at the same index as imageUrls, so both lists must be the
		// same length.
		if (this.imageData.hasId)
		{
			string name = this.imageData.imageIds[index];
			UISetUITexturePath.Get(texture.gameObject).SetPic(name, url, null, false);
		}
		else
		{
			UISetUITexturePath.Get(texture.gameObject).SetPath(url);
		}
	}

	private void InitData(UIData<MessageBoxManager.ImageData> data)
	{
		this.imageData = data.data;
		this.dataChanged = true;
	}

	private void Update()
	{
		if (this.dataChanged)
		{
			this.wrap.ResetContent(this.imageData.imageUrls.Count, true);
			this.wrap.CenterIndex = this.imageData.imageUrls.IndexOf(this.imageData.currentImageUrl);
			this.UpdatePageLabel();
			this.dataChanged = false;
		}
	}
}
