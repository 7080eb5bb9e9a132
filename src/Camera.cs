using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Charlie__Windows_
{
    class Camera
    {
        public Matrix transform;                    // matrix used to draw the camera
        Viewport view;                              // not really used (could be taken out)
        Vector2 centre;                             // the center position of the camera

        public Camera(Viewport newView)
        {
            view = newView;
        }

        public void Update(Player player, Rectangle area, int windowWidth, int windowHeight)
        {
            float cameraX = 0, 
                  cameraY = 0;
            // An axis follows the player only when the level is larger than the window on that
            // axis, otherwise it stays 0. Example: window 800 wide, player x 1000, hitbox 32 wide
            // gives 1000 + 16 - 400 = 616.
            if (area.Width > windowWidth)                           // check if the width of the camera should move based on the level which was loaded
                cameraX = player.Position.X + player.Hitbox.Width / 2 - windowWidth / 2;
            if (area.Height > windowHeight)                         // check if the height of the camera should move based on the level which was loaded
                cameraY = player.Position.Y + player.Hitbox.Height / 2 - windowHeight / 2;
            centre = new Vector2(cameraX, cameraY);
            transform = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(new Vector3(-centre.X, -centre.Y, 0));      // create/move the new position of the camera
        }
    }
}
