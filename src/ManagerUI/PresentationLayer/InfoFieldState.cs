using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
	//Поведение объекта, определяющего состояние инфо-поля (по правую сторону textbox-а).
	//Поддерживает состояния valid/invalid/default
	internal class InfoFieldState : IInfoFieldState
	{
		private readonly ImageList images;
		private readonly PictureBox pic;
		private readonly Label text;
		private readonly Image defaultImage;

		public InfoFieldState(ImageList images, PictureBox pic, Label text)
		{
			this.images = images;
			this.pic = pic;
			// The picture box's image at construction time is kept so that SetDefault can restore
			// it.
			defaultImage = pic.Image;
			this.text = text;
		}

		public void SetValid()
		{
			// In the valid and invalid states the hint text is hidden and only the icon is shown.
			text.Visible = false;
			// The ImageList must hold keys "ok" and "not_ok". A missing key gives a null image,
			// which leaves the picture box blank.
			pic.Image = images.Images["ok"];
		}

		public void SetInvalid()
		{
			text.Visible = false;
			pic.Image = images.Images["not_ok"];
		}

		public void SetDefault()
		{
			text.Visible = true;
			pic.Image = defaultImage;
		}
	}

	//3я сторона в поведении объекта, определяющего состояние инфо-поля (по правую сторону textbox-а).
	//Позволяет вызывать произвольные функции, прослушивая определенное поведение объекта.
	//Поддерживает состояния valid/invalid. Состояние default является опциональным
	internal class InfoFieldStateInvokable : IInfoFieldState
	{
		private readonly IInfoFieldState stateChanger;
		private readonly Action onValid;
		private readonly Action onInvalid;
		private readonly Action onDefault;

		public InfoFieldStateInvokable(
			IInfoFieldState stateChanger,
			Action onValid,
			Action onInvalid,
			Action onDefault = null
		)
		{
			this.stateChanger = stateChanger;
			this.onValid = onValid;
			this.onInvalid = onInvalid;
			this.onDefault = onDefault;
		}

		public void SetValid()
		{
			// The wrapped state changes first, then the callback runs. A null callback is skipped.
			stateChanger.SetValid();
			if (onValid != null)
			{
				onValid();
			}
		}

		public void SetInvalid()
		{
			stateChanger.SetInvalid();
			if (onInvalid != null)
			{
				onInvalid();
			}
		}

		public void SetDefault()
		{
			stateChanger.SetDefault();
			if (onDefault != null)
			{
				onDefault();
			}
		}
	}

	//3я сторона в поведении объекта, определяющего состояние инфо-поля (по правую сторону textbox-а).
	//Устанавливает readonly-состояние textbox-а при установке состояния valid
	internal class InfoFieldStateReadonly : IInfoFieldState
	{
		private readonly IInfoFieldState stateChanger;
		private readonly TextBox box;

		public InfoFieldStateReadonly(
			IInfoFieldState stateChanger,
			TextBox box
		)
		{
			this.stateChanger = stateChanger;
			this.box = box;
		}

		public void SetValid()
		{
			stateChanger.SetValid();
			// The box becomes read-only when the field becomes valid. SetInvalid and SetDefault
			// leave it as it is.
			box.ReadOnly = true;
		}

		public void SetInvalid()
		{
			stateChanger.SetInvalid();
		}

		public void SetDefault()
		{
			stateChanger.SetDefault();
		}
	}
}
