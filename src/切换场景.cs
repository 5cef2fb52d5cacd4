/*
 * Loads a scene by build index, either when 按键 is pressed (polled in Update) or when 选我 is called
 * from a UI button. The bool true则使用按钮false则使用按键 decides which of the two paths is live. With
 * 切换现在的场景 set, it reloads the index recorded at Start instead of loading 要切换的场景.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 切换场景 : MonoBehaviour
{
    public int 要切换的场景;
    public bool 切换现在的场景;
    public KeyCode 按键;
    public bool true则使用按钮false则使用按键;

    public int 现在场景编号;

    private void Start ()
    {
        现在场景编号 = SceneManager.GetActiveScene().buildIndex;
    }
	
	private void Update ()
    {
        if (true则使用按钮false则使用按键==false)
        {
            if (Input.GetKeyDown(按键))
            {
                if (切换现在的场景 == false)
                {
                    SceneManager.LoadScene(要切换的场景);
                }

                if (切换现在的场景 == true)
                {
                    SceneManager.LoadScene(现在场景编号);
                }
            }
        }
    }

    public void 选我()
    {
        if (true则使用按钮false则使用按键)
        {
            if (切换现在的场景 == false)
            {
                SceneManager.LoadScene(要切换的场景);
            }

            if (切换现在的场景 == true)
            {
                SceneManager.LoadScene(现在场景编号);
            }
        }
    }
}
