/*
 * Picks the product logo for the cached device type and sizes and centres a value text box over
 * its trackbar.
 */
using System.Windows.Forms;
using System.Drawing;



namespace TorvaRia
{
  partial class MainForm
  {
    private Image rbGetDeviceTypeLogo()
    {
      int deviceType;
      fDdb.ReadFromCache("p.device_type", out deviceType);
      DeviceType nDeviceType = (DeviceType)deviceType;
      string logoKey = "";
      // A device type without an entry in fLogoKeys leaves logoKey empty, which gives the plain
      // logo.
      if (fLogoKeys.ContainsKey(nDeviceType))
      {
        logoKey = fLogoKeys[nDeviceType];
      }

      if (logoKey.Length > 0)
      {
        switch (logoKey)
        {
          case "PrileVanLogoQs":
            return Properties.Resources.PrileVanLogoQs;
          case "PrileVanLogoQs4Usb":
            return Properties.Resources.PrileVanLogoQs4Usb;
          case "PrileVanLogoTc":
            return Properties.Resources.PrileVanLogoTc;
          // A key with no matching case also falls back to the plain logo.
          default:
            return Properties.Resources.PrileVanLogoPlain;
        }
      }
      else
      {
        return Properties.Resources.PrileVanLogoPlain;
      }
    }

    private void rbPositionTxtOnTb(TextBox objTxt, gTrackBar.gTrackBar objTb)
    {
      //Text box is bigger then the Track Bar
      if (objTxt.Width > objTb.Width)
      {
        // A wider text box widens the trackbar, and the trackbar's value box takes the text box's
        // size. Otherwise, a larger value box enlarges the text box.
        objTb.Width = objTxt.Width;
        objTb.ValueBoxSize = objTxt.Size;
      }
      else if (objTb.ValueBoxSize.Width > objTxt.Width || objTb.ValueBoxSize.Height > objTxt.Height) // Track Bar is bigger then text box
      {
        objTxt.Size = objTb.ValueBoxSize;
      }

      objTxt.Left = xShared.rbGetLocationCenter(objTxt.Width, objTb.Left, objTb.Width);
      // The box is centred horizontally on the trackbar and placed 18 pixels above the trackbar's
      // bottom edge.
      objTxt.Top = objTb.Top + objTb.Height - objTxt.Height - 18;
    }
  }
}
