/*
 * Holds the look of the word display as one serializable object: font, text colour, background
 * colour, an integer speed and an opacity. initRoutineSetting builds the default instance.
 */
using System;
using System.Drawing;

namespace desktopEnglish.entity {

[Serializable]
public class RoutineSetting {

    private Font font;
    private Color fontColor;
    private Color backColor;
    private int speed;
    private double opacity;

    public RoutineSetting() {
    }

    public RoutineSetting(Font font, Color fontColor, Color backColor, int speed, double opacity) {
        this.font = font;
        this.fontColor = fontColor;
        this.backColor = backColor;
        this.speed = speed;
        this.Opacity = opacity;
    }

    public Font Font {
        get => font;
        set => font = value;
    }

    public Color FontColor {
        get => fontColor;
        set => fontColor = value;
    }

    public Color BackColor {
        get => backColor;
        set => backColor = value;
    }

    public int Speed {
        get => speed;
        set => speed = value;
    }

    public double Opacity {
        get => opacity;
        set => opacity = value;
    }

    /// <summary>
    /// Defaults are speed 5, a dark grey background (30, 30, 30), blue text (55, 152, 212), an
    /// 18-point 微软雅黑 font and opacity 0.5.
    /// </summary>
    public static RoutineSetting initRoutineSetting() {
        RoutineSetting settings = new RoutineSetting();
        settings.Speed = 5;
        settings.BackColor = Color.FromArgb(30, 30, 30);
        settings.FontColor = Color.FromArgb(55, 152, 212);
        settings.Font = new Font(new FontFamily("微软雅黑"),18);
        settings.Opacity = 0.5;
        return settings;

    }
    
}
}
