/*
 * A screen whose items form a horizontal list that scrolls and pages by swipe. InitScroll sets the
 * screen up (Init) and starts following the input; a swipe longer than _minSwipe pixels moves the
 * list one page, within the pages its items fill.
 */
using UnityEngine;
using System.Collections;

public abstract class ScrollAndPaging : GUIItemsManager
{
	public Transform _content;
	public float _pageWidth = 1f;
	public int _itemsPerPage = 1;
	public float _minSwipe = 50f;
	public float _scrollSpeed = 4f;
	
	public int _currentPage;
	private float mSwipeStart;
	private Vector3 mContentStart;
	
	public int PageCount
	{
		get { return Mathf.Max(1, (_content.childCount + _itemsPerPage - 1) / _itemsPerPage); }
	}
	
	public void InitScroll()
	{
		Init();
		if (_content == null)
			_content = transform;
		mContentStart = _content.localPosition;
		StartCoroutine(Scroll());
	}
	
	// Runs every frame beside the screen's own Update.
	private IEnumerator Scroll()
	{
		while (true)
		{
			if (Input.GetMouseButtonDown(0))
				mSwipeStart = Input.mousePosition.x;
			else if (Input.GetMouseButtonUp(0))
			{
				float swipe = Input.mousePosition.x - mSwipeStart;
				if (swipe <= -_minSwipe)
					_currentPage = Mathf.Min(_currentPage + 1, PageCount - 1);
				else if (swipe >= _minSwipe)
					_currentPage = Mathf.Max(_currentPage - 1, 0);
			}
			Vector3 target = mContentStart - new Vector3(_currentPage * _pageWidth, 0, 0);
			_content.localPosition = Vector3.MoveTowards(_content.localPosition, target, _scrollSpeed * Time.deltaTime);
			yield return null;
		}
	}
}
