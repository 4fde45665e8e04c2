/*
 * Resizes and composites images with System.Drawing. ZoomPicture fits a source, centred and never
 * enlarged, onto a white canvas of the target size. GetImgListImageWithOriginalRatio uses it to
 * scale to one target side, then bottom-aligns the result on a brush-filled canvas and re-encodes
 * it as JPEG. CreateImageWaterMark draws one image bottom-centred over another and re-encodes it
 * the same way. ZoomPicture disposes the image it is given, and so does CreateImageWaterMark, so
 * callers must not use that image afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace NOTE_MAIN.Utils
{
    public static class ImageHelper
    {
        /// <summary>
        /// 带原始比例带背景的图片
        /// </summary>
        /// <param name="img"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="zoomMode">1 以原始图片宽度比例缩放 其他 以原始图片高度比例缩放</param>
        /// <returns></returns>
        public static Image GetImgListImageWithOriginalRatio(Image img, int width, int height, int zoomMode, Brush bgColor)
        {
            Image srcImage;
            if (zoomMode == 1)
            {
                // Mode 1 keeps the width and computes the height as width*imgHeight/imgWidth; e.g.
                // 200 wide from an 800x600 image gives 150. Integer division truncates and a zero
                // width or height throws.
                srcImage = ZoomPicture(img, width, (width * img.Height) / img.Width);
            }
            else
            {
                // Any other zoomMode keeps the height: 150 high from an 800x600 image gives a
                // width of 150*800/600 = 200.
                srcImage = ZoomPicture(img, (height * img.Width) / img.Height, height);
            }
            Image thumbnailImg = new Bitmap(width, height);
            Graphics g1 = Graphics.FromImage(thumbnailImg);
            g1.FillRectangle(bgColor, new Rectangle(0, 0, width, height));
            g1.Dispose();
            Graphics g = Graphics.FromImage(thumbnailImg);
            // Centred across but aligned to the bottom: a 200x150 picture on a 200x200 canvas is
            // drawn at x 0, y 50.
            int x = (thumbnailImg.Width - srcImage.Width) / 2;
            int y = thumbnailImg.Height - srcImage.Height;
            g.DrawImage(srcImage, new Rectangle(x, y, srcImage.Width, srcImage.Height), 0, 0, srcImage.Width, srcImage.Height, GraphicsUnit.Pixel);
            g.Dispose();

            // The image is re-encoded into a new stream, so the result does not depend on the
            // disposed canvas. The stream is left open because Image.FromStream needs it for the
            // whole lifetime of the returned image.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            thumbnailImg.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            thumbnailImg.Dispose();

            return Image.FromStream(ms);
        }

        /// <summary>
        /// 水印
        /// </summary>
        /// <param name="originalImage"></param>
        /// <param name="waterImage"></param>
        /// <returns></returns>
        public static Image CreateImageWaterMark(Image originalImage, Image waterImage)
        {
            // Draws onto originalImage itself, so it must not have an indexed pixel format. A
            // 100x20 mark on an 800x600 image sits at x 350, y 580.
            Graphics g = Graphics.FromImage(originalImage);
            int x = (originalImage.Width - waterImage.Width) / 2;
            int y = originalImage.Height - waterImage.Height;
            int width = waterImage.Width;
            int height = waterImage.Height;
            g.DrawImage(waterImage, new Rectangle(x, y, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
            g.Dispose();

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            originalImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            originalImage.Dispose();

            return Image.FromStream(ms);
        }

        /// <summary>
        /// 按比例缩放图片，不足部分用白色填充
        /// </summary>
        /// <param name="SourceImage">原始图像</param>
        /// <param name="TargetWidth">目标图像宽度</param>
        /// <param name="TargetHeight">目标图像高度</param>
        /// <returns></returns>
        public static Image ZoomPicture(Image SourceImage, int TargetWidth, int TargetHeight)
        {
            try
            {
                var srcFormat = SourceImage.RawFormat;
                Bitmap myBitmap = new Bitmap(TargetWidth, TargetHeight);
                Graphics g = Graphics.FromImage(myBitmap);
                g.Clear(Color.White);
                int imgToResizeX, imgToResizeY;
                //计算宽高
                if (SourceImage.Width > TargetWidth && SourceImage.Height <= TargetHeight)
                {
                    //原图宽大于目标宽，原图高不大于目标高
                    imgToResizeX = TargetWidth;
                    // Only the width is too big, so the width is fitted: 1000x300 into 500x400
                    // gives 500x150.
                    imgToResizeY = (imgToResizeX * SourceImage.Height) / SourceImage.Width;
                }
                else if (SourceImage.Width <= TargetWidth && SourceImage.Height > TargetHeight)
                {
                    //原图宽不大于目标宽，原图高大于目标高
                    imgToResizeY = TargetHeight;
                    // Only the height is too big, so the height is fitted: 300x1000 into 400x500
                    // gives 150x500.
                    imgToResizeX = (imgToResizeY * SourceImage.Width) / SourceImage.Height;
                }
                else if (SourceImage.Width <= TargetWidth && SourceImage.Height <= TargetHeight)
                {
                    //原图宽高不大于目标宽高
                    imgToResizeX = SourceImage.Width;
                    // Already fits, so it is drawn at its own size and never enlarged.
                    imgToResizeY = SourceImage.Height;
                }
                else
                {
                    //原图宽高大于目标宽高
                    imgToResizeX = TargetWidth;
                    // Both sides are too big, so the width is fitted first and, if the height
                    // still overflows, the height instead: 800x600 into 400x100 gives 400x300,
                    // then 133x100.
                    imgToResizeY = (imgToResizeX * SourceImage.Height) / SourceImage.Width;
                    if (imgToResizeY > TargetHeight)
                    {
                        imgToResizeY = TargetHeight;
                        imgToResizeX = (imgToResizeY * SourceImage.Width) / SourceImage.Height;
                    }
                }
                //计算x,y坐标
                int x = (TargetWidth - imgToResizeX) / 2;
                int y = (TargetHeight - imgToResizeY) / 2;
                g.DrawImage(SourceImage, x, y, imgToResizeX, imgToResizeY);
                g.Dispose();
                SourceImage.Dispose();
                return myBitmap;
            }
            catch (Exception)
            {
            }
            // Any failure, such as a zero target size, is swallowed and reported only as null, and
            // the source is then left undisposed.
            return null;
        }
    }
}
