using UnityEngine;
using System.Security;
using Mono.Xml;
using System.Collections;
using System.Collections.Generic;
using System;

//故事单书
public class Book
{
	//状态
	public enum StoryStatus
	{
		Locked = 1,		//锁着
		Open = 2,		//开放
	}
	
	public string bookId;
	public string bookName;
	public string bookSprite;	//miniIcon
	public string bookCover;	//封面
	public int pageCount;		//一共多少页
	public bool isLoadBundle;	//是否需要加载资源包
	private Page curPage;
	private int bookMark;	//书签，0表示welcomeBakc页
	private bool isFlag = false;	//连续两次读当前页

	private UIStorys ui_story;

	public StoryStatus status = StoryStatus.Locked;	//默认锁着，课程完成后解放
	private Dictionary<int,Page> dictPages = new Dictionary<int, Page>();	//所有页集合
	//--------------------------------------------------------------------------
	public void SetBookStatus(StoryStatus _status)
	{
		status = _status;
	}

	public void StartRead()
	{

		ui_story = UIMgr.Single ().CreateOrGetUI<UIStorys> (ClientGlobalData.StoryPrefabPath + "UIStorys");
		ui_story.SetPreBtn (false);
		bookMark = PlayerPrefs.GetInt (PlayerData.uid + "Storys"+bookId, 0);//先看有没有读过，没有的话扫二维码进入
		if (bookMark >= pageCount) {
			bookMark = 0;
			PlayerPrefs.SetInt(PlayerData.uid + "Storys"+bookId,bookMark);
		}

		if (bookMark > 0 && bookMark < pageCount) {
			UIMgr.Single ().CreateOrGetUI<UIStorysPage> (BooksManager.welcomeBackPrefab);
			ui_story.SetStartBtn (true);
			ui_story.SetContinueBtn (true);
			ui_story.SetNextBtn (false);
			ui_story.SetRepeateBtn (false);
			ui_story.SetPreBtn (false);
			ChangeProgress (false);
			isFlag = true;

		}
		else//第一次读或者已经读完了
		{
			isFlag = false;
			ui_story.SetStartBtn(false);
			ui_story.SetContinueBtn(false);
			ui_story.SetNextBtn(true);
			ui_story.SetTips(false);
			//出封面-我是谁，先出戏子的页面
			if(dictPages.ContainsKey(bookMark) && dictPages.TryGetValue(bookMark,out curPage))
			{
				UIMgr.Single ().CreateOrGetUI<UIStorysPage> (curPage.prefab);
				ChangeProgress(true);
			}
		}
	}

	//下一页
	public void NextPage()
	{
		if(!isFlag)
		{
			bookMark++;
			PlayerPrefs.SetInt(PlayerData.uid + "Storys"+bookId,bookMark);
		}
		isFlag = false;
		
		ui_story = UIMgr.Single ().GetUI<UIStorys> ();
		ui_story.SetStartBtn (false);
		ui_story.SetContinueBtn (false);
		ui_story.SetTips (false);
		if (bookMark >= 1) {		
			ui_story.SetPreBtn (true);
		}
		if (bookMark == pageCount) {//出片尾
			UIMgr.Single().DestroyUI<UIStorysPage>();
			UIMgr.Single ().CreateOrGetUI<UIStorysPage> (BooksManager.creditPrefab);
			ChangeProgress (true);
		}
		else if (bookMark > pageCount) {//退出绘本
			Close ();
			UIMgr.Single().DestroyUI<UIStorysPage>();
			UIMgr.Single().DestroyUI<UIStorys>();
			UIMgr.Single ().CreateOrGetUI<UIBookShelf> (ClientGlobalData.StoryPrefabPath + "UIBookShelf");
		}

		//播下一页
		if(dictPages.ContainsKey(bookMark) && dictPages.TryGetValue(bookMark,out curPage))
		{
			UIMgr.Single().DestroyUI<UIStorysPage>();
			UIMgr.Single ().CreateOrGetUI<UIStorysPage> (curPage.prefab);
			ChangeProgress(true);
		}

		bookMark = Mathf.Clamp (bookMark, 0, pageCount);
		Debug.Log ("bookMark:" + bookMark);
	}

	//上一页
	public void PrePage()
	{
		bookMark--;
		PlayerPrefs.SetInt(PlayerData.uid + "Storys"+bookId,bookMark);

		if (bookMark == 0)
		{
			ui_story = UIMgr.Single ().GetUI<UIStorys> ();
			ui_story.SetPreBtn (false);
		}
		if (bookMark < pageCount)
		{
			ui_story = UIMgr.Single ().GetUI<UIStorys> ();
			ui_story.SetNextBtn (true);
		}
		if(dictPages.ContainsKey(bookMark) && dictPages.TryGetValue(bookMark,out curPage))
		{
			UIMgr.Single().DestroyUI<UIStorysPage>();
			UIMgr.Single ().CreateOrGetUI<UIStorysPage> (curPage.prefab);
			ChangeProgress(true);
		}

		bookMark = Mathf.Clamp (bookMark, 0, pageCount);
		Debug.Log ("bookMark:" + bookMark);
	}

	//重新开始
	public void StartOver()
	{
		Debug.Log ("bookMark:" + bookMark);
		bookMark = 0;
		PlayerPrefs.SetInt (PlayerData.uid + "Storys" + bookId, bookMark);
		isFlag = false;

		ui_story = UIMgr.Single ().GetUI<UIStorys> ();
		ui_story.SetStartBtn (false);
		ui_story.SetContinueBtn (false);
		ui_story.SetNextBtn (true);
		ui_story.SetTips (false);
		if (dictPages.ContainsKey (bookMark) && dictPages.TryGetValue (bookMark, out curPage)) {//出封面-我是谁，先出戏子的页面
			UIMgr.Single().DestroyUI<UIStorysPage>();
			UIMgr.Single().CreateOrGetUI<UIStorysPage>(curPage.prefab);
			ChangeProgress(true);
		}
	}
	
	//继续读
	public void Continue()
	{
		Debug.Log ("bookMark:" + bookMark);
		isFlag = false;
		ui_story = UIMgr.Single ().GetUI<UIStorys> ();
		ui_story.SetStartBtn (false);
		ui_story.SetContinueBtn (false);
		ui_story.SetNextBtn (true);
		ui_story.SetTips (false);
		if (bookMark >= 1) {		
			ui_story = UIMgr.Single ().GetUI<UIStorys> ();
			ui_story.SetPreBtn (true);
		}
		if (dictPages.ContainsKey (bookMark) && dictPages.TryGetValue (bookMark, out curPage)) {
			UIMgr.Single().DestroyUI<UIStorysPage>();
			UIMgr.Single().CreateOrGetUI<UIStorysPage>(curPage.prefab);
			ChangeProgress(true);
		}
	}

	//重复当前页
	public void Repeat()
	{
		UIStorysPage ui_storyPage = UIMgr.Single ().GetUI<UIStorysPage> ();
		ui_storyPage.Repeat ();
	}


	//关闭
	public void Close()
	{
        CClientApp.@get().SoundMgr.Stop(_eSoundLayer.LayerIgnore);
		AssetBundleManager.Instance.unLoadResource ();
		UIMgr.Single().DestroyUI<UIStorys>();
		UIMgr.Single().DestroyUI<UIStorysPage>();
		UIMgr.Single().CreateOrGetUI<UIBookShelf>(ClientGlobalData.StoryPrefabPath + "UIBookShelf");
	}
	
	private void ChangeProgress(bool is_show)
	{
		ui_story = UIMgr.Single().GetUI<UIStorys>();
		ui_story.setProgress (is_show,bookMark,pageCount);
	}
		

	//单本绘本中添加有序页
	public void AddPage(int page_index,string prefab)
	{
		if(dictPages == null)
		{
			dictPages = new Dictionary<int, Page>();
		}
		else if(!dictPages.ContainsKey(page_index))
		{
			Page page = new Page();
			page.index = page_index;
			page.prefab = prefab;
			dictPages.Add(page.index,page);
		}
		else
		{
			Debug.LogError("添加绘本页出错");
		}
	}

	//绘本每页
	public class Page
	{
		public int index;		//0,1,2....
		public string prefab;	//绘本面板
	}
}


//绘本管理类
public class BooksManager
{
	private static BooksManager instance;
	public static BooksManager Instance
	{
		get{
			if(instance == null)
			{
				instance = new BooksManager();
			}
			return instance;
		}
	}

	public static string welcomeBackPrefab;				//欢迎回来页
	public static string creditPrefab;					//片尾
	public static Dictionary<string,Book> dictStoryBooks = new Dictionary<string, Book>();	//所有绘本
	Book curBook;		//当前看的绘本

	//读取到哪章，渐进式解锁
	public void InitStorysStatus(int latest_complete_chapter)
	{
		//官方账号
		if (PlayerData.curPayID == 10||PlayerData.curPayID == 2||PlayerData.curPayID >= 24) {
			foreach(Book tmp_book in dictStoryBooks.Values)
			{
				tmp_book.SetBookStatus(Book.StoryStatus.Open);
			}
		}
		else if (PlayerData.latestCompleteChapter > 0) {
		
			for(int i=1 ; i<= PlayerData.latestCompleteChapter ; i++)
			{
				List<string> list = MainLineChapter.Instance.GetStoryIdsByChapterId (i);
				foreach(string book_id in list)
				{
					if(dictStoryBooks.ContainsKey(book_id))
					{
						Book book = null;
						if(dictStoryBooks.TryGetValue(book_id,out book))
						{
							book.SetBookStatus(Book.StoryStatus.Open);
						}
					}
				}
			}
		}
	}

	//准备启动绘本
	public void PrepareRead(string book_id)
	{
		Book tmp_book = null;
		if(dictStoryBooks.ContainsKey(book_id) && dictStoryBooks.TryGetValue(book_id,out tmp_book))
		{
			if(tmp_book.isLoadBundle)//需要加载bundle
			{
				ClientRoot.get().LoadStorysResource(book_id);//文件在线程加载中，延迟读绘本，
			}
			else//不需要加载bundle
			{
				StartRead(book_id);
			}
		}
		else
		{
			Debug.LogError("没有此绘本 Id:"+book_id);
		}
	}

	//启动绘本
	public void StartRead(string book_id)
	{
		Debug.Log ("BooksManager.StartRead() book_id:"+book_id);
		//进入某一个绘本
		if(dictStoryBooks.ContainsKey(book_id) && dictStoryBooks.TryGetValue(book_id,out curBook))
		{
			curBook.StartRead();
		}
	}

	//---------------------------------------------------------------------------------------------

	//绘本调用函数------------------
	
	public void NextPage()
	{
		curBook.NextPage ();
	}
	
	public void PrePage()
	{
		curBook.PrePage ();
	}

	public void Repeat()
	{
		curBook.Repeat ();
	}
	
	public void StartOver()
	{
		curBook.StartOver ();
	}

	public void Continue()
	{
		curBook.Continue ();
	}
	
	//退出绘本
	public void Close()
	{
		curBook.Close ();
	}
	
	//------------------------------
	
	//加载配置表
	public static IEnumerator LoadOrDownloadConfig()
	{
		string path = "jar:file://" + Application.dataPath + "!/assets/";
		WWW www = new WWW(path + "StorysConfig/StoryBookConfig.xml");
		yield return www;
		if (www.error != null)
		{
			Debug.LogError("WWW download:" + www.error);
			throw new Exception("WWW download:" + www.error);
		}
		if (www.text != string.Empty)
		{
			ParseStorysConfig(www.text);
			www.Dispose();
			www = null;
		}
	}
	
	private static void ParseStorysConfig(string config_data)
	{

		SecurityParser sp = new SecurityParser();
		sp.LoadXml(config_data);
		SecurityElement se = sp.ToXml();
		foreach (SecurityElement ses in se.Children)
		{
			if (ses.Tag == "WelcomeBack")
			{
				welcomeBackPrefab = ses.Attribute("Prefab");
			}
			else if (ses.Tag == "Credit")
			{
				creditPrefab = ses.Attribute("Prefab");
			}
			else if (ses.Tag == "Book")
			{
				Book book = new Book();
				book.bookId = ses.Attribute("Id");
				book.bookName = ses.Attribute("Name");
				book.bookSprite = ses.Attribute("UISprite");
				book.pageCount = Convert.ToInt32(ses.Attribute("PageCount"));
				book.isLoadBundle = Convert.ToBoolean(Convert.ToInt32(ses.Attribute("IsLoadBundle")));
				foreach (SecurityElement item in ses.Children)
				{
					if (item.Tag == "Page")
					{
						string page_index = item.Attribute("Index");
						string page_prefab = item.Attribute("Prefab");
						//添加章节页
						book.AddPage(Convert.ToInt32(page_index),page_prefab);
					}
				}
				if(!dictStoryBooks.ContainsKey(book.bookId))
				{
					dictStoryBooks.Add(book.bookId,book);
				}
			}
		}
	}
}
