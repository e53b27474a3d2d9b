/*
 * Full-screen window that shows the daily rewards. Showing it plays a victory sound and
 * instantiates the reward list prefab, any tap plays a tap sound and hides it, and hiding destroys
 * that instance.
 */
using System;
using Extensions.Windows;
using Extensions.GUIEx;
using ServerFramework.Database;
using DailyRewards;
using Extensions.GUIEx.OBJ;
using Extensions.ExScreen;
using Extensions;
using UnityEngine;
public class DailyRewardsWindow : Window
{
    private DailyRewards.DailyRwAnimationList _rwGUI;
   
    public DailyRewardsWindow()
        : base(new Scaler(new Size(1536, 2048), new Rect(0, 0, Screen.width, Screen.height)) { Aligment = UnityEngine.TextAnchor.LowerCenter, ScaleMode = Extensions.ExScreen.ScaleMode.ScaleToFill } )
    {
        OnShow += DailyRewardsWindow_OnShow;
        OnHide += DailyRewardsWindow_OnHide;
        Priority = 240;
    }

    void DailyRewardsWindow_OnHide()
    {
        if (_rwGUI)
            UnityEngine.Object.Destroy(_rwGUI.gameObject);
    }

    void DailyRewardsWindow_OnShow()
    {
        GUIManager.Player.PlayClip(AudioSourceType.GUI, AudioClipType.GUI_Victory, 1f);
        _rwGUI = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("GUI/DailyRewards")).GetComponent<DailyRewards.DailyRwAnimationList>();
        // Depth 250 makes Unity draw this camera after cameras of lower depth, so the list renders
        // over them.
        _rwGUI.Camera.depth = 250;
    }

    public void Show(AGameRwItem[][] days, int day)
    {
        // _rwGUI is assigned only by the OnShow handler, so Show runs before BuildAndPlay uses it.
        Show();
        _rwGUI.BuildAndPlay(days, day);
    }

    protected override void Awake()
    {
        // A fully transparent button over the whole 1536 by 2048 reference area catches any click
        // to close the window.
        Controls.Add(new Button(OnAnyClick)
        {
            NormalPrimitive = new OBJTextureDrawer(ObjectiveGUI.SpriteContainer.CreateSprite(AGUITexture.CreateColoredTexture(new Color(1, 1, 1, 0f), true))),
            Rect = new Rect(0, 0, 1536, 2048)
        });                
    }

    private void OnAnyClick(object sender, Extensions.GUIEx.EventArgs args)    {
        GUIManager.Player.PlayClip(AudioSourceType.GUI, AudioClipType.GUI_Tap, 0.5f);
        Hide();
    }

    public override void Resize(){}
}
