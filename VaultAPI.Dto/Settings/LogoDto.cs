/*
 * Carries an image as Base64 text and converts it to and from the Image entity; a null picture
 * maps to a null Logo in both directions.
 */
using System;
using Entities;

namespace VaultAPI.Dto.Settings
{
    public class LogoDto
    {
        public LogoDto()
        {
        }

        public LogoDto(Image image)
        {
            MimeType = image.MimeType;
            Logo = image.Picture == null
                ? null
                : Convert.ToBase64String(image.Picture);
        }

        public string Logo { get; set; }

        public string MimeType { get; set; }

        /// <summary>
        /// Convert.FromBase64String throws FormatException if Logo is not valid Base64.
        /// </summary>
        public Image ToImage()
        {
            return new Image
            {
                Picture = Logo == null
                    ? null
                    : Convert.FromBase64String(Logo),
                MimeType = MimeType
            };
        }
    }
}
