// Replacement for NGUI: a sprite stretched by its borders.
public class UISlicedSprite : UISprite
{
}
