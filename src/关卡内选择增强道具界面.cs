/*
 * Drives the pre-level boost panel: each frame it mirrors the guide line and free-revive states
 * held by 关卡内UI设定 into icons and the guide line's visibility. Pressing a boost button shrinks it,
 * then 0.125 s later acts on the state. An owned boost toggles on and off, while an addable one
 * opens a purchase panel whose confirm or cancel result is recorded by separate buttons. The start
 * button either opens the block purchase panel when no blocks remain, or fades this panel out and
 * the ready panel in.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class 关卡内选择增强道具界面 : MonoBehaviour
{
	/// <summary>
	/// Result recorded from the purchase panel's buttons; 未反馈 means no choice has been made yet.
	/// </summary>
	public enum 购买界面反馈状态
    {
		未反馈,取消,确认
    }
	

	public RectTransform 开始按钮;
	public Vector3 开启中大小;
	public Vector3 关闭中大小;
	public Button 引导线按钮;
	public Button 免费复活3次按钮;
	public Image 引导线的图标;
	public Image 免费复活3次的图标;
	public Image 免费复活3次的广告图标;
	public Sprite 开启图标;
	public Sprite 关闭图标;
	public Sprite 添加图标;
	public GameObject 无法连接到视频界面;
	public GameObject 购买界面;
	public Text 价格文字;
	public 切换场景 返回;

	[HideInInspector] public 关卡内UI设定 UI;
	public 购买界面反馈状态 购买界面反馈;

	void Start()
	{
		UI = FindObjectOfType<关卡内UI设定>();
	}

	void Update()
	{
		增强道具设定();
		// The return control is hidden when the level is flagged as a single level.
		this.返回.gameObject.SetActive(!this.UI.这是单个关卡);
	}

	void 增强道具设定()
	{
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.开启中)
		{
			UI.引导线.gameObject.SetActive(true);
		}
		else
		{
			UI.引导线.gameObject.SetActive(false);
		}
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.可添加)
		{
			引导线的图标.sprite = 添加图标;
		}
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.关闭中)
		{
			引导线的图标.sprite = 关闭图标;
		}
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.开启中)
		{
			引导线的图标.sprite = 开启图标;
		}

		if (UI.免费复活3次状态 == 关卡内UI设定.增强道具状态.可添加)
		{
			免费复活3次的图标.sprite = 添加图标;
		}
		if (UI.免费复活3次状态 == 关卡内UI设定.增强道具状态.关闭中)
		{
			免费复活3次的图标.sprite = 关闭图标;
		}
		if (UI.免费复活3次状态 == 关卡内UI设定.增强道具状态.开启中)
		{
			免费复活3次的图标.sprite = 开启图标;
		}

		// The ad icon on the free-revive boost follows network reachability each frame.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			免费复活3次的广告图标.gameObject.SetActive(false);
		}
		else
		{
			免费复活3次的广告图标.gameObject.SetActive(true);
		}
	}

	public void 当按下引导线按钮时()
	{
		引导线按钮.GetComponent<RectTransform>().DOScale(this.关闭中大小, 0.125f);
		// The string must match the method name; Invoke waits out the shrink tween before the
		// second half runs.
		Invoke("当按下引导线按钮时_2", 0.125f);
	}

	private void 当按下引导线按钮时_2()
	{
		引导线按钮.GetComponent<RectTransform>().DOScale(this.开启中大小, 0.125f);
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.可添加)
		{
			价格文字.text = UI.引导线价格.ToString();
			购买界面.SetActive(true);
			// The feedback is read on this press and reset below, so a choice made on the panel
			// takes effect the next time this button is pressed: for example, press, tap confirm,
			// then press again to buy.
			if (购买界面反馈 == 关卡内选择增强道具界面.购买界面反馈状态.确认)
			{
				// With too few gems, the gem purchase panel opens instead and nothing is deducted.
				if(FindObjectOfType<关卡内货币>().宝石 >= UI.引导线价格)
                {
					this.UI.引导线状态 = 关卡内UI设定.增强道具状态.开启中;
					FindObjectOfType<关卡内货币>().宝石 -= UI.引导线价格;
					购买界面.SetActive(false);
				}
				else
                {
					FindObjectOfType<关卡内货币>().如果是添加宝石按钮选我();
					购买界面.SetActive(false);
				}
			}
			else if (购买界面反馈 == 关卡内选择增强道具界面.购买界面反馈状态.取消)
			{
				购买界面.SetActive(false);
			}
			购买界面反馈 = 关卡内选择增强道具界面.购买界面反馈状态.未反馈;
			return;
		}
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.开启中)
		{
			UI.引导线状态 = 关卡内UI设定.增强道具状态.关闭中;
			return;
		}
		if (UI.引导线状态 == 关卡内UI设定.增强道具状态.关闭中)
		{
			UI.引导线状态 = 关卡内UI设定.增强道具状态.开启中;
		}
	}

	public void 当按下免费复活3次按钮时()
	{
		免费复活3次按钮.GetComponent<RectTransform>().DOScale(this.关闭中大小, 0.125f);
		Invoke("当按下免费复活3次按钮时_2", 0.125f);
	}

	private void 当按下免费复活3次按钮时_2()
	{
		免费复活3次按钮.GetComponent<RectTransform>().DOScale(this.开启中大小, 0.125f);
		if (UI.免费复活3次状态 == 关卡内UI设定.增强道具状态.可添加)
		{
			// Without a connection, the unavailable panel opens instead, and the feedback is still
			// reset.
			if(Application.internetReachability != NetworkReachability.NotReachable)
            {
				价格文字.text = UI.免费复活3次价格.ToString();
				购买界面.SetActive(true);
				if (购买界面反馈 == 关卡内选择增强道具界面.购买界面反馈状态.确认)
				{
					if (FindObjectOfType<关卡内货币>().宝石 >= UI.免费复活3次价格)
					{
						this.UI.免费复活3次状态 = 关卡内UI设定.增强道具状态.开启中;
						FindObjectOfType<关卡内货币>().宝石 -= UI.免费复活3次价格;
						购买界面.SetActive(false);
					}
					else
					{
						FindObjectOfType<关卡内货币>().如果是添加宝石按钮选我();
						购买界面.SetActive(false);
					}
				}
				else if (购买界面反馈 == 关卡内选择增强道具界面.购买界面反馈状态.取消)
				{
					购买界面.SetActive(false);
				}
			}
            else
            {
				无法连接到视频界面.SetActive(true);
            }
			购买界面反馈 = 关卡内选择增强道具界面.购买界面反馈状态.未反馈;
			return;
		}
		if (UI.免费复活3次状态 == 关卡内UI设定.增强道具状态.开启中)
		{
			UI.免费复活3次状态 = 关卡内UI设定.增强道具状态.关闭中;
			return;
		}
		if (UI.免费复活3次状态 == 关卡内UI设定.增强道具状态.关闭中)
		{
			UI.免费复活3次状态 = 关卡内UI设定.增强道具状态.开启中;
		}
	}

	public void 购买界面按下取消按钮时()
    {
		// Only the first choice counts until a press of a boost button resets it to 未反馈.
		if(购买界面反馈 == 关卡内选择增强道具界面.购买界面反馈状态.未反馈)
        {
			购买界面反馈 = 关卡内选择增强道具界面.购买界面反馈状态.取消;
		}
    }

	public void 购买界面按下确认按钮时()
    {
		if (购买界面反馈 == 关卡内选择增强道具界面.购买界面反馈状态.未反馈)
		{
			购买界面反馈 = 关卡内选择增强道具界面.购买界面反馈状态.确认;
		}
	}

	public void 按下开始按钮时()
	{
		StartCoroutine(按下开始按钮行为());
	}

	private IEnumerator 按下开始按钮行为()
	{
		this.开始按钮.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.25f);
		yield return new WaitForSeconds(0.25f);
		this.开始按钮.DOScale(new Vector3(1f, 1f, 1f), 0.25f);
		// Blocks are only checked here, not deducted.
		if(FindObjectOfType<关卡内货币>().方块 <= 0)
        {
			FindObjectOfType<关卡内货币>().如果是添加方块按钮选我();
		}
        else
        {
			this.UI.是在选择增强道具界面 = true;
			this.UI.是在准备界面 = true;
			this.UI.是在复活界面 = false;
			this.UI.是在结束界面 = false;
			// The ready panel starts fully transparent so that both one-second fades cross over.
			this.UI.准备界面.GetComponent<CanvasGroup>().alpha = 0f;
			DOTween.To(() => this.UI.选择增强道具界面.GetComponent<CanvasGroup>().alpha, delegate (float alpha)
			{
				this.UI.选择增强道具界面.GetComponent<CanvasGroup>().alpha = alpha;
			}, 0f, 1f);
			DOTween.To(() => this.UI.准备界面.GetComponent<CanvasGroup>().alpha, delegate (float alpha)
			{
				this.UI.准备界面.GetComponent<CanvasGroup>().alpha = alpha;
			}, 1f, 1f);
			// Runs after the one-second fades end, leaving only the ready-panel flag set.
			Invoke("按下开始按钮时_执行", 1f);
		}
	}

	public void 按下开始按钮时_执行()
    {
		this.UI.是在选择增强道具界面 = false;
		this.UI.是在准备界面 = true;
		this.UI.是在复活界面 = false;
		this.UI.是在结束界面 = false;
	}
}
